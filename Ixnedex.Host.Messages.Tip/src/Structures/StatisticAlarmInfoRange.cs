/*
 * Holds a Range alarm provision: an upper and a lower unsigned 32-bit boundary that follow the
 * common base data on the wire. Pack, GetSpecificByteLength and UnpackClassifiedFields must agree
 * on the order and four-byte size of both fields, and any bytes left after them on unpacking are
 * kept as unparsed.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using System.IO;
using System.Collections.ObjectModel;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class StatisticAlarmInfoRange : StatisticAlarmInfoBase, IEquatable<StatisticAlarmInfoRange>
    {
        public StatisticAlarmInfoRange()
            : base()
        {
            this.UpperBoundary = 0;
            this.LowerBoundary = 0;
            base.AlarmType = StatisticAlarmType.Range;
        }
        /// <summary>
        /// Chains to the parameterless constructor first, so the classifier is already Range when
        /// the boundaries are assigned.
        /// </summary>
        public StatisticAlarmInfoRange(uint upperBoundary, uint lowerBoundary)
            : this()
        {
            this.UpperBoundary = upperBoundary;
            this.LowerBoundary = lowerBoundary;
        }


        private uint upperBoundary;
        public uint UpperBoundary
        {
            get { return this.upperBoundary; }
            set { this.upperBoundary = value; }
        }
        private uint lowerBoundary;
        public uint LowerBoundary
        {
            get { return this.lowerBoundary; }
            set { this.lowerBoundary = value; }
        }

        /// <summary>
        /// Re-assigning Range does nothing and any other value throws, so the classifier fixed at
        /// construction stays put; the constructor writes base.AlarmType because this setter stores
        /// nothing.
        /// </summary>
        public override StatisticAlarmType AlarmType
        {
            get { return base.AlarmType; }
            set
            {
                if (value != StatisticAlarmType.Range)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Range");
            }
        }


        public bool Equals(StatisticAlarmInfoRange other)
        {
            if ((object)other == null)
                return false;
            return (base.Equals(other) && UpperBoundary.Equals(other.UpperBoundary) && LowerBoundary.Equals(other.LowerBoundary));
        }
        public override bool Equals(StatisticAlarmInfoBase other)
        {
            return (object)other != null && typeof(StatisticAlarmInfoRange).IsAssignableFrom(other.GetType()) && Equals((StatisticAlarmInfoRange)other);
        }

        /// <summary>
        /// BinaryWriter writes each uint as four little-endian bytes, upper boundary first; for
        /// example, an upper boundary of 1000 is written as E8 03 00 00.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write(UpperBoundary);
            writer.Write(LowerBoundary);
        }

        public StatisticAlarmInfoRange CloneSpecific()
        {
            StatisticAlarmInfoRange ret = new StatisticAlarmInfoRange();
            ret.UpperBoundary = this.UpperBoundary;
            ret.LowerBoundary = this.LowerBoundary;

            return ret;
        }

        /// <summary>
        /// 8 bytes: 4 for UpperBoundary plus 4 for LowerBoundary, matching what Pack writes after
        /// the base data.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int ret = 0;
            ret += 4;
            ret += 4;

            return ret;
        }

        /// <summary>
        /// Reads in the same order Pack writes; if fewer than eight bytes remain, ReadUInt32 throws
        /// EndOfStreamException.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            this.UpperBoundary = reader.ReadUInt32();
            this.LowerBoundary = reader.ReadUInt32();
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
