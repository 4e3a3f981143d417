/*
 * Holds per-statistic alarm settings for one device element and moves them between the device and
 * memory. Entries is the in-memory list. ApplySingleInner sends a SetStatisticAlarmInfoRequest per
 * entry, and RevertSingleInner reads each alarm back with GetStatisticAlarmInfoRequest and
 * overwrites the matching entry. The four nested subclasses differ only in which label of their
 * parent template they return, and every request targets that label, resolved against the OLT
 * context of FirstClassDevice. Entry.Type chooses the alarm-info structure that carries the two
 * bounds, while soak, sample interval and GPIO purpose travel as optional additional info.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utilities.ExtensibleObject;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.Common_Templates
{
    public abstract class StatisticsAlarmThresholdsTemplate : DeviceTemplate
    {
        /// <summary>
        /// Local mirror of the device alarm kinds; ApplyOneStatistic and RevertOneStatistic map
        /// each member to and from the matching info class and StatisticAlarmType.
        /// </summary>
        public enum Type : byte
        {
            None = 0,
            Threshold = 1,
            Range = 2,
            Test = 3,
            ThresholdSigned = 4,
            Zero = 5,
        }

        /// <summary>
        /// Sent only when an entry's SoakInfo is non-null; its two byte fields go straight into a
        /// soak additional-info item.
        /// </summary>
        public class SoakInfo : ExtensibleObject
        {
            public byte SoakTime { get; set; }
            public byte ClearTime { get; set; }
        }

        /// <summary>
        /// RisingOrUpper and FallingOrLower are long, so they can hold both the unsigned 32-bit
        /// bounds of Threshold, Range and Test and the signed bounds of ThresholdSigned. What they
        /// mean depends on Type.
        /// </summary>
        public class Entry : ExtensibleObject
        {
            public Entry(StatisticId id, Type type, long risingOrUpper, long fallingOrLower)
            {
                this.Statistic = id;
                this.Type = type;
                this.RisingOrUpper = risingOrUpper;
                this.FallingOrLower = fallingOrLower;
            }

            /// <summary>
            /// Leaves Type at None (0), both bounds at zero and the optional items null.
            /// </summary>
            public Entry()
            {
            }

            //There can be more than one type for the same stat, because of additional info
            //like soak time, sample interval
            public StatisticId Statistic { get; set; }
            public Type Type { get; set; }
            public long RisingOrUpper { get; set; }
            public long FallingOrLower { get; set; }
            public SoakInfo SoakInfo { get; set; }
            /// <summary>
            /// When null, no sample interval item is sent. RevertOneStatistic resets it to null
            /// before reading the response.
            /// </summary>
            public ushort? SampleInterval { get; set; }
            public OltGpioPurpose? GpioPurpose { get; set; }
        }

        /// <summary>
        /// Returns the parent OLT port template's label, so Parent must be an OltPortTemplate or
        /// the cast throws.
        /// </summary>
        [OltPortSettings("Stats Alarm Thresholds", OltProductIDs.All, DevicePortTypes.All)]
        public class OltPort : StatisticsAlarmThresholdsTemplate
        {
            public override TaggedLabel Label 
            { 
                get
                { 
                    return ((Templates.OLT_Templates.OltPortTemplate)Parent).Label; 
                }
            }
        }

        [OnuPortSettings("Stats Alarm Thresholds", OltProductIDs.All, OnuProductIDs.AllOnus,
            DevicePortTypes.All, VendorOamTypes.Ixnedex)]
        public class OnuPort : StatisticsAlarmThresholdsTemplate
        {
            public override TaggedLabel Label
            {
                get
                {
                    return ((Templates.ONU_Templates.OnuPortTemplate)Parent).Label;
                }
            }
        }

        /// <summary>
        /// OltLink and OnuLink both expect a LinkTemplate parent, but address its OLT-based and
        /// ONU-based labels respectively.
        /// </summary>
        [OltLinkSettings("OLT Stats Alarm Thresholds", OltProductIDs.All)]
        public class OltLink : StatisticsAlarmThresholdsTemplate
        {
            public override TaggedLabel Label
            {
                get
                {
                    return ((Templates.Link_Templates.LinkTemplate)Parent).OltBasedLabel;
                }
            }
        }

        [OnuLinkSettings("ONU Stats Alarm Thresholds", OltProductIDs.All, OnuProductIDs.AllOnus)]
        public class OnuLink : StatisticsAlarmThresholdsTemplate
        {
            public override TaggedLabel Label
            {
                get
                {
                    return ((Templates.Link_Templates.LinkTemplate)Parent).OnuBasedLabel;
                }
            }
        }

        /// <summary>
        /// Can hold several entries with the same Statistic. Lookups by id find the first match,
        /// while the apply and revert paths treat duplicates differently.
        /// </summary>
        public List<Entry> Entries { get; set; }

        /// <summary>
        /// Taken from the parent; it supplies the OLT context that every request needs to resolve
        /// Label.
        /// </summary>
        public override FirstClassDeviceTemplate FirstClassDevice
        {
            get
            {
                return (Parent as DeviceTemplate).FirstClassDevice;
            }
        }

        public abstract TaggedLabel Label { get; }

        /// <summary>
        /// Private, so only the nested subclasses can derive from this class; every instance starts
        /// with an empty Entries list.
        /// </summary>
        private StatisticsAlarmThresholdsTemplate()
            : base()
        {
            Entries = new List<Entry>();
        }

		/// <summary>
		/// This function gets the entry for id. If more than one exists, the first one is retrieved
		/// </summary>
		public Entry GetEntryForId(StatisticId id)
		{
			// Returns null when no entry matches, and RevertOneStatistic relies on that to create
			// one.
			return Entries.Find(s => s.Statistic == id);
		}
		/// <summary>
		/// This function sets the entry value for a stat. If the stat is already enabled in
		/// Entries, it overwrites the old one, otherwise it appends it.
		/// </summary>
		public void SetEntryForId(Entry entry)
		{
			// Only the first match is replaced, so later entries with the same Statistic stay in
			// the list unchanged.
			var oldIdx = Entries.FindIndex(s => s.Statistic == entry.Statistic);

			if (oldIdx < 0)
			{
				Entries.Add(entry);
			}
			else
			{
				Entries[oldIdx] = entry;
			}
		}

        /// <summary>
        /// Sends every entry whose Statistic equals id and stops at the first failed send. It
        /// returns true when nothing failed, including when no entry matches.
        /// </summary>
        public bool ApplyOneStatistic(StatisticId id)
        {
            foreach (var entry in Entries)
            {
                if (entry.Statistic == id)
                {
                    if (!ApplyOneStatistic(entry))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        public bool ApplyOneStatistic(Entry entry)
        {
            var msgStat = entry.Statistic.ToMsg();
            StatisticAlarmInfoBase info = null;

            // A Type value outside these cases leaves info null, and the method then returns false
            // without sending anything.
            switch (entry.Type)
            {
                case Type.None:
                    info = new StatisticAlarmInfoDisabled();
                    break;

                // Threshold, Range and Test carry the two bounds as uint, while ThresholdSigned
                // carries them as int, so only that type keeps a negative sign.
                case Type.Threshold:
                    info = new StatisticAlarmInfoThreshold()
                    {
                        RisingThreshold = (uint)entry.RisingOrUpper,
                        FallingThreshold = (uint)entry.FallingOrLower
                    };
                    break;

                case Type.Range:
                    info = new StatisticAlarmInfoRange()
                    {
                        UpperBoundary = (uint)entry.RisingOrUpper,
                        LowerBoundary = (uint)entry.FallingOrLower
                    };
                    break;

                // For Test, the two bounds are sent as SecondsHigh and SecondsLow.
                case Type.Test:
                    info = new StatisticAlarmInfoTest()
                    {
                        SecondsHigh = (uint)entry.RisingOrUpper,
                        SecondsLow = (uint)entry.FallingOrLower
                    };
                    break;

                case Type.ThresholdSigned:
                    info = new StatisticAlarmInfoThresholdSigned()
                    {
                        RisingThreshold = (int)entry.RisingOrUpper,
                        FallingThreshold = (int)entry.FallingOrLower
                    };
                    break;

                case Type.Zero:
                    info = new StatisticAlarmInfoZero();
                    break;
            }

            if (info == null)
            {
                return false;
            }

            // The target label is resolved at send time, so Label and FirstClassDevice.Olt must
            // both be reachable when applying.
            var msg = new SetStatisticAlarmInfoRequest()
            {
                Target = Label.ToTaggedLabel(FirstClassDevice.Olt.Context),
                Stat = msgStat,
                Info = info
            };

            // Additional info items are appended in the order soak, sample interval, GPIO, and
            // each is added only when set.
            if (entry.SoakInfo != null)
            {
                msg.AdditionalInfo.Add(new StatisticAlarmAdditionalInfoSoak()
                {
                    SoakTime = entry.SoakInfo.SoakTime,
                    ClearTime = entry.SoakInfo.ClearTime
                });
            }

            var sampleInterval = entry.SampleInterval;
            if (sampleInterval.HasValue)
            {
                msg.AdditionalInfo.Add(new StatisticAlarmAdditionalInfoSampleInterval()
                {
                    SampleInterval = entry.SampleInterval.Value
                });
            }

            if (entry.GpioPurpose.HasValue)
            {
                // Converts between the template-side and message-side OltGpioPurpose enums by
                // numeric value.
                msg.AdditionalInfo.Add(new StatisticAlarmAdditionalInfoGpio()
                {
                    GpioPurpose = (Ixnedex.Host.Messages.Tip.Structures.OltGpioPurpose)entry.GpioPurpose.Value,
                });
            }

            // Only the send outcome decides the result; the response content is not inspected.
            var result = msg.TrySend(Comm.Comm);

            return result.IsSuccess;
        }

        /// <summary>
        /// Reads the device's current alarm for one statistic into the first entry with that id. If
        /// there is no such entry, a None entry is appended first. A failed read returns false and
        /// leaves Entries untouched.
        /// </summary>
        public bool RevertOneStatistic(StatisticId statistic)
        {
            var msgStat = statistic.ToMsg();

            var msg = new GetStatisticAlarmInfoRequest();
            msg.Target = Label.ToTaggedLabel(FirstClassDevice.Olt.Context);
            msg.Stat = msgStat;

            var result = msg.TrySend(Comm.Comm);

            if (!result.IsSuccess)
            {
                return false;
            }

            var entry = GetEntryForId(statistic);
            if (entry == null)
            {
                entry = new Entry(statistic, Type.None, 0,0);
                Entries.Add(entry);
            }

            var info = result.Response.Info;

            // An alarm type outside these cases keeps the entry's previous Type and bounds. None
            // and Zero change only Type, so the old bounds stay in place.
            switch (info.AlarmType)
            {
                case StatisticAlarmType.None:
                    entry.Type = Type.None;

                    break;
                case StatisticAlarmType.Threshold:
                    entry.Type = Type.Threshold;
                    
                    // The unsigned device values widen into long without loss.
                    entry.RisingOrUpper = ((StatisticAlarmInfoThreshold)info).RisingThreshold;
                    entry.FallingOrLower = ((StatisticAlarmInfoThreshold)info).FallingThreshold;

                    break;
                case StatisticAlarmType.Range:
                    entry.Type = Type.Range;

                    entry.RisingOrUpper = ((StatisticAlarmInfoRange)info).UpperBoundary;
                    entry.FallingOrLower = ((StatisticAlarmInfoRange)info).LowerBoundary;

                    break;
                case StatisticAlarmType.Test:
                    entry.Type = Type.Test;

                    entry.RisingOrUpper = ((StatisticAlarmInfoTest)info).SecondsHigh;
                    entry.FallingOrLower = ((StatisticAlarmInfoTest)info).SecondsLow;

                    break;
                case StatisticAlarmType.ThresholdSigned:
                    entry.Type = Type.ThresholdSigned;

                    entry.RisingOrUpper = ((StatisticAlarmInfoThresholdSigned)info).RisingThreshold;
                    entry.FallingOrLower = ((StatisticAlarmInfoThresholdSigned)info).FallingThreshold;

                    break;
                case StatisticAlarmType.Zero:
                    entry.Type = Type.Zero;

                    break;
            }

            // The optional fields are cleared first, so an item absent from the response leaves
            // them null rather than stale. If the response repeats an item, the last one wins.
            entry.SoakInfo = null;
            entry.SampleInterval = null;
            entry.GpioPurpose = null;
            foreach (var ext in result.Response.AdditionalInfo)
            {
                if (ext is StatisticAlarmAdditionalInfoSoak)
                {
                    var soak = (StatisticAlarmAdditionalInfoSoak)ext;
                    entry.SoakInfo = new SoakInfo()
                    {
                        SoakTime = soak.SoakTime,
                        ClearTime = soak.ClearTime
                    };
                }
                else if (ext is StatisticAlarmAdditionalInfoSampleInterval)
                {
                    entry.SampleInterval = ((StatisticAlarmAdditionalInfoSampleInterval)ext).SampleInterval;
                }
                else if (ext is StatisticAlarmAdditionalInfoGpio)
                {
                    entry.GpioPurpose = (PcHostGui.Templates.OltGpioPurpose?)((StatisticAlarmAdditionalInfoGpio)ext).GpioPurpose;
                }
            }

            // Reached only on the success path, after the entry is fully updated.
            SignalChange();

            return true;
        }

        /// <summary>
        /// TrueForAll stops at the first false, so entries after a failure are not sent, and an
        /// empty list returns true. Each list item calls ApplyOneStatistic by id, so with two
        /// entries sharing one Statistic, both entries are sent twice.
        /// </summary>
        protected override bool ApplySingleInner()
        {
            return Entries.TrueForAll(e => ApplyOneStatistic(e.Statistic));
        }

        /// <summary>
        /// Each call refreshes only the first entry with a given id, so duplicates after it keep
        /// their values. An empty list returns true without contacting the device.
        /// </summary>
        protected override bool RevertSingleInner()
        {
            return Entries.TrueForAll(e => RevertOneStatistic(e.Statistic));
        }
    }
}
