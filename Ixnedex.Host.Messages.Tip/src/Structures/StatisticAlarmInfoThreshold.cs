/*
 * Holds a Threshold alarm provision: a rising and a falling unsigned 32-bit threshold following
 * the common base data. The constructors fix the classifier to Threshold, and equality and cloning
 * cover both thresholds. Pack, GetSpecificByteLength and UnpackClassifiedFields keep the two
 * values in the same order at four bytes each and store any leftover bytes as unparsed.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using System.IO;
using System.Collections.ObjectModel;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class StatisticAlarmInfoThreshold : StatisticAlarmInfoBase, IEquatable<StatisticAlarmInfoThreshold>
    {
        /// <summary>
        /// Assigns base.AlarmType rather than AlarmType because the override below discards what it
        /// is given.
        /// </summary>
        public StatisticAlarmInfoThreshold()
            : base()
        {
            this.RisingThreshold = 0;
            this.FallingThreshold = 0;
            base.AlarmType = StatisticAlarmType.Threshold;
        }
        public StatisticAlarmInfoThreshold(uint risingThreshold, uint fallingThreshold)
            : this()
        {
            this.RisingThreshold = risingThreshold;
            this.FallingThreshold = fallingThreshold;
        }


        private uint risingThreshold;
        public uint RisingThreshold
        {
            get { return this.risingThreshold; }
            set { this.risingThreshold = value; }
        }
        private uint fallingThreshold;
        public uint FallingThreshold
        {
            get { return this.fallingThreshold; }
            set { this.fallingThreshold = value; }
        }

        /// <summary>
        /// Guards the classifier: a different value such as ThresholdSigned throws, even though
        /// that type has the same eight-byte layout.
        /// </summary>
        public override StatisticAlarmType AlarmType
        {
            get { return base.AlarmType; }
            set
            {
                if (value != StatisticAlarmType.Threshold)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Threshold");
            }
        }


        public bool Equals(StatisticAlarmInfoThreshold other)
        {
            if ((object)other == null)
                return false;
            return (base.Equals(other) && RisingThreshold.Equals(other.RisingThreshold) && FallingThreshold.Equals(other.FallingThreshold));
        }
        /// <summary>
        /// The type test makes a StatisticAlarmInfoThresholdSigned holding the same numbers compare
        /// unequal, even though its bytes after the base data can be identical.
        /// </summary>
        public override bool Equals(StatisticAlarmInfoBase other)
        {
            return (object)other != null && typeof(StatisticAlarmInfoThreshold).IsAssignableFrom(other.GetType()) && Equals((StatisticAlarmInfoThreshold)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write(RisingThreshold);
            writer.Write(FallingThreshold);
        }

        public StatisticAlarmInfoThreshold CloneSpecific()
        {
            StatisticAlarmInfoThreshold ret = new StatisticAlarmInfoThreshold();
            ret.RisingThreshold = this.RisingThreshold;
            ret.FallingThreshold = this.FallingThreshold;

            return ret;
        }

        /// <summary>
        /// Two four-byte uint fields give 8; keep this in step with Pack and
        /// UnpackClassifiedFields.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int ret = 0;
            ret += 4;
            ret += 4;

            return ret;
        }

        /// <summary>
        /// Bytes beyond the two thresholds, up to the end of the reader's stream, are not
        /// interpreted but are preserved in unparsedBytes.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            this.RisingThreshold = reader.ReadUInt32();
            this.FallingThreshold = reader.ReadUInt32();
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
