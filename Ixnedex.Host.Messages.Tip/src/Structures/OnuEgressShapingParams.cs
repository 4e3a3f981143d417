/*
 * Holds egress shaping parameters (traffic types, rate units and a bounded list of OnuEgressShaper
 * entries) and converts them to and from a byte stream. Pack writes three one-byte header fields,
 * ending with the shaper count, and then each shaper in list order. Unpack reads the same sequence
 * back. GetByteLength adds up the same parts, so a computed size agrees with what Pack writes. The
 * Shapers setter accepts only a list whose entry bounds equal the current list's, and Clone goes
 * through that setter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class OnuEgressShapingParams: PackableBase, ICustomType,
        ICloneable, IEquatable<OnuEgressShapingParams>
    {
        /// <summary>
        /// Starts with TrafficTypes set to None, RateUnits set to Kbps and an empty list, so
        /// Shapers is non-null from construction onward.
        /// </summary>
        public OnuEgressShapingParams()
        {
            trafficTypes = OnuTrafficType.None;
            rateUnits = OnuRateUnits.Kbps;
            shapers = new BoundedList<OnuEgressShaper>();
        }


        /// <summary>
        /// Chains to the default constructor first, so the list exists before AddRange appends the
        /// given shapers.
        /// </summary>
        public OnuEgressShapingParams(OnuTrafficType trafficTypes,
            OnuRateUnits rateUnits, IEnumerable<OnuEgressShaper> shapers):
            this()
        {
            this.TrafficTypes = trafficTypes;
            this.RateUnits = rateUnits;

            this.Shapers.AddRange(shapers);
        }


        private OnuTrafficType trafficTypes;
        public OnuTrafficType TrafficTypes
        {
            get { return trafficTypes; }
            set { trafficTypes = value; }
        }


        private OnuRateUnits rateUnits;
        public OnuRateUnits RateUnits
        {
            get { return rateUnits; }
            set { rateUnits = value; }
        }


        /// <summary>
        /// Computed from the list on every read and never stored. The cast sizes it to the single
        /// byte that Pack writes.
        /// </summary>
        public byte ShapersCount
        {
            get { return (byte) Shapers.Count; }
        }


        private BoundedList<OnuEgressShaper> shapers;
        public BoundedList<OnuEgressShaper> Shapers
        {
            get { return shapers; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                // The bounds must equal those of the list being replaced, so a list with different
                // entry limits is rejected.
                if (value.MinimumEntries != shapers.MinimumEntries ||
                    value.MaximumEntries != shapers.MaximumEntries)
                    throw new ArgumentException(
                        "MinimumEntries and MaximumEntries " +
                        "must match current value");

                shapers = value;
            }
        }


        public bool Equals(OnuEgressShapingParams other)
        {
            if (other == null)
                return false;

            return TrafficTypes.Equals(other.TrafficTypes) &&
                RateUnits.Equals(other.RateUnits) &&
                Shapers.EntriesEqual(other.Shapers);
        }


        public override void Pack(BinaryWriter writer)
        {
            // Both enums are written as one byte each, and Unpack casts them back from one byte
            // each.
            writer.Write((byte) TrafficTypes);
            writer.Write((byte) RateUnits);
            writer.Write((byte) ShapersCount);

            for (int i = 0; i < Shapers.Count; i++)
            {
                Shapers[i].Pack(writer);
            }
        }


        public OnuEgressShapingParams Clone()
        {
            var result = new OnuEgressShapingParams();
            result.TrafficTypes = TrafficTypes;
            result.RateUnits = RateUnits;
            // This assignment goes through the Shapers setter, so the cloned list must keep the
            // same MinimumEntries and MaximumEntries or ArgumentException is thrown.
            result.Shapers = Shapers.Clone();

            return result;
        }


        public int GetByteLength()
        {
            int length = 0;
            length++;	////TrafficTypes
            length++;	////RateUnits
            length++;	////ShapersCount
            // Example: the three header bytes plus two shapers of 10 bytes each give 23.
            for (int i = 0; i < Shapers.Count; i++)
            {
                length += Shapers[i].GetByteLength();
            }

            return length;
        }


        public override void Unpack(BinaryReader reader)
        {
            TrafficTypes = (OnuTrafficType)reader.ReadByte();
            RateUnits = (OnuRateUnits)reader.ReadByte();
            byte shapersCount = reader.ReadByte();

            // Clearing first means unpacking into a reused object replaces its old shapers. A
            // count of 0 leaves the list empty.
            Shapers.Clear();
            while (Shapers.Count < shapersCount)
            {
                var newShapers = new OnuEgressShaper();
                newShapers.Unpack(reader);
                Shapers.Add(newShapers);
            }
        }


        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
