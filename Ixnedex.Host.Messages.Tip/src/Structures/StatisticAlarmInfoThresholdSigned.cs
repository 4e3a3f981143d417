/*
 * Holds a ThresholdSigned alarm provision: rising and falling thresholds as signed 32-bit integers
 * after the common base data. It matches the unsigned threshold structure in size and order, but
 * it writes and reads the values as two's-complement int. Its classifier is fixed to
 * ThresholdSigned, and equality treats it as a different class from the unsigned form.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using System.IO;
using System.Collections.ObjectModel;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class StatisticAlarmInfoThresholdSigned : StatisticAlarmInfoBase, IEquatable<StatisticAlarmInfoThresholdSigned>
    {
        public StatisticAlarmInfoThresholdSigned()
            : base()
        {
            this.RisingThreshold = 0;
            this.FallingThreshold = 0;
            base.AlarmType = StatisticAlarmType.ThresholdSigned;
        }
        /// <summary>
        /// Negative values are allowed, unlike the uint thresholds; for example, (-10, -20) is
        /// stored as given.
        /// </summary>
        public StatisticAlarmInfoThresholdSigned(int risingThreshold, int fallingThreshold)
            : this()
        {
            this.RisingThreshold = risingThreshold;
            this.FallingThreshold = fallingThreshold;
        }


        private int risingThreshold;
        public int RisingThreshold
        {
            get { return this.risingThreshold; }
            set { this.risingThreshold = value; }
        }
        private int fallingThreshold;
        public int FallingThreshold
        {
            get { return this.fallingThreshold; }
            set { this.fallingThreshold = value; }
        }

        /// <summary>
        /// Only ThresholdSigned is accepted, and accepting it changes nothing; the constructor
        /// writes base.AlarmType for that reason.
        /// </summary>
        public override StatisticAlarmType AlarmType
        {
            get { return base.AlarmType; }
            set
            {
                if (value != StatisticAlarmType.ThresholdSigned)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from ThresholdSigned");
            }
        }


        public bool Equals(StatisticAlarmInfoThresholdSigned other)
        {
            if ((object)other == null)
                return false;
            return (base.Equals(other) && RisingThreshold.Equals(other.RisingThreshold) && FallingThreshold.Equals(other.FallingThreshold));
        }
        public override bool Equals(StatisticAlarmInfoBase other)
        {
            return (object)other != null && typeof(StatisticAlarmInfoThresholdSigned).IsAssignableFrom(other.GetType()) && Equals((StatisticAlarmInfoThresholdSigned)other);
        }

        /// <summary>
        /// BinaryWriter stores each int as four little-endian two's-complement bytes, so a rising
        /// threshold of -1 becomes FF FF FF FF.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write(RisingThreshold);
            writer.Write(FallingThreshold);
        }

        public StatisticAlarmInfoThresholdSigned CloneSpecific()
        {
            StatisticAlarmInfoThresholdSigned ret = new StatisticAlarmInfoThresholdSigned();
            ret.RisingThreshold = this.RisingThreshold;
            ret.FallingThreshold = this.FallingThreshold;

            return ret;
        }

        /// <summary>
        /// Still 8 bytes, because int and uint are both four bytes wide.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int ret = 0;
            ret += 4;
            ret += 4;

            return ret;
        }

        /// <summary>
        /// ReadInt32 turns FF FF FF FF back into -1, where ReadUInt32 in the unsigned threshold
        /// class would give 4294967295; the order matches Pack, and trailing bytes are kept as
        /// unparsed.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            this.RisingThreshold = reader.ReadInt32();
            this.FallingThreshold = reader.ReadInt32();
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
