/*
 * Keeps a local copy of one statistic alarm setting, addressed by Target and Stat, and
 * synchronizes it with the device. TryGet sends a GetStatisticAlarmInfoRequest with Target and
 * Stat and, on success, replaces all four values from the reply. TrySet sends a
 * SetStatisticAlarmInfoRequest with all four values and, on success, takes back only Target and
 * Stat. Get and Set call the Try variant and raise its errors. Both paths pass the stored
 * connection unchanged; the parameterless constructor leaves it null, so ReInitializeOltConnection
 * supplies it later. Pack and Unpack lay the four values out back to back, with AdditionalInfo
 * running to the end of the stream.
 */
#region

using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

#endregion

// WARNING: THIS IS AUTO-GENERATED CODE.

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Each value starts as a placeholder instance: TaggedLabelUnknown, a new StatId,
    /// StatisticAlarmInfoUnknown and an empty list. Together with the setters' null checks, this
    /// means none of the four properties is ever null.
    /// </summary>
    public class StatisticAlarmInfoUtil : PackableNotifyBase, ICloneable, IEquatable<StatisticAlarmInfoUtil>
    {
        private OltCommunicationLib.OltCommunication olt;
        private TaggedLabelBase target;
        private StatId stat;
        private StatisticAlarmInfoBase info;
        private BoundedList<StatisticAlarmAdditionalInfoBase> additionalInfo;

        /// <summary>
        /// The connection is stored as given, which may be null.
        /// </summary>
        public StatisticAlarmInfoUtil(OltCommunicationLib.OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            target = new TaggedLabelUnknown();
            stat = new StatId();
            info = new StatisticAlarmInfoUnknown();
            additionalInfo = new BoundedList<StatisticAlarmAdditionalInfoBase>();
        }

        public StatisticAlarmInfoUtil()
            : this(null)
        {
        }

        public TaggedLabelBase Target
        {
            get
            {
                return target;
            }
            // Assigning null throws ArgumentNullException; assigning the value already held
            // returns without raising PropertyChanged.
            set
            {
                if (value == Target)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        public StatId Stat
        {
            get
            {
                return stat;
            }
            // Same null and no-change rules as Target.
            set
            {
                if (value == Stat)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                stat = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Stat"));
            }
        }

        public StatisticAlarmInfoBase Info
        {
            get
            {
                return info;
            }
            // Same null and no-change rules as Target.
            set
            {
                if (value == Info)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                info = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Info"));
            }
        }

        public BoundedList<StatisticAlarmAdditionalInfoBase> AdditionalInfo
        {
            get
            {
                return additionalInfo;
            }
            // A replacement list must have the same MinimumEntries and MaximumEntries as the
            // current one; otherwise ArgumentException is thrown and the old list stays. The
            // bounds of the list created in the constructor therefore carry over to every later
            // list.
            set
            {
                if (value == AdditionalInfo)
                    return;
                if (value == null)
                    throw new ArgumentNullException();

                if (value.MinimumEntries != additionalInfo.MinimumEntries ||
                    value.MaximumEntries != additionalInfo.MaximumEntries)
                {
                    throw new ArgumentException(
                        "MinimumEntries and MaximumEntries must match current value");
                }
                else
                    additionalInfo = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AdditionalInfo"));
            }
        }

        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Only Target and Stat go into the request. On success the reply overwrites all four
        /// properties, each raising PropertyChanged if its value changed; on failure the local
        /// values are left as they were.
        /// </summary>
        public GetStatisticAlarmInfoRequest.SendResult TryGet()
        {
            var get = new GetStatisticAlarmInfoRequest();
            get.Target = Target;
            get.Stat = Stat;
            var received = get.TrySend(olt);

            if (received.IsSuccess)
            {
                Target = received.Response.Target;
                Stat = received.Response.Stat;
                Info = received.Response.Info;
                AdditionalInfo = received.Response.AdditionalInfo;
            }
            return received;
        }

        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends all four values but copies back only Target and Stat on success, so Info and
        /// AdditionalInfo keep the values that were sent.
        /// </summary>
        public SetStatisticAlarmInfoRequest.SendResult TrySet()
        {
            var set = new SetStatisticAlarmInfoRequest();
            set.Target = Target;
            set.Stat = Stat;
            set.Info = Info;
            set.AdditionalInfo = AdditionalInfo;
            var received = set.TrySend(olt);

            if (received.IsSuccess)
            {
                Target = received.Response.Target;
                Stat = received.Response.Stat;
            }
            return received;
        }

        /// <summary>
        /// Deep-copies each value through its own Clone but shares the same connection object.
        /// </summary>
        public StatisticAlarmInfoUtil Clone()
        {
            var clone = new StatisticAlarmInfoUtil(olt);
            clone.Target = (TaggedLabelBase)Target.Clone();
            clone.Stat = Stat.Clone();
            clone.Info = (StatisticAlarmInfoBase)Info.Clone();
            clone.AdditionalInfo = AdditionalInfo.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// The list is compared with EntriesEqual rather than Equals, and the connection plays no
        /// part in equality.
        /// </summary>
        public bool Equals(StatisticAlarmInfoUtil other)
        {
            if (other == null)
                return false;
            return Target.Equals(other.Target) && Stat.Equals(other.Stat) && Info.Equals(other.Info) &&
                   AdditionalInfo.EntriesEqual(other.AdditionalInfo);
        }

        /// <summary>
        /// No count or length precedes the AdditionalInfo entries, so a reader can find their end
        /// only at the end of the stream, as Unpack does.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
            Stat.Pack(writer);
            Info.Pack(writer);
            for (int index = 0; index < AdditionalInfo.Count; ++index)
                AdditionalInfo[index].Pack(writer);
        }

        /// <summary>
        /// Target and Info are replaced by StaticUnpack results, while Stat is filled in place.
        /// Only MessageUnpackException is caught; it is rethrown with the field name in front of
        /// the inner FailurePath, and other exceptions pass through unchanged.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Target = TaggedLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Target", ex.FailurePath);
            }
            try
            {
                Stat.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Stat", ex.FailurePath);
            }
            try
            {
                Info = StatisticAlarmInfoBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Info", ex.FailurePath);
            }
            try
            {
                // Clears first so no entries from an earlier unpack remain, then reads entries
                // until Position reaches Length; if nothing follows Info, the list ends up empty.
                // This needs a stream with a known length and nothing after this object.
                AdditionalInfo.Clear();
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    StatisticAlarmAdditionalInfoBase obj = StatisticAlarmAdditionalInfoBase.StaticUnpack(reader);
                    AdditionalInfo.Add(obj);
                }
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("AdditionalInfo", ex.FailurePath);
            }
        }
    }
}
