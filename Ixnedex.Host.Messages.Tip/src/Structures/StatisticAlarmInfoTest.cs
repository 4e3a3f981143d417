/*
 * Holds a Test alarm provision made of two unsigned 32-bit counts, SecondsHigh and SecondsLow,
 * written after the common base data. The classifier is fixed to Test at construction. The packed
 * layout, the byte length and the unpacking all assume the same eight bytes in the same order, and
 * any trailing bytes are kept as unparsed.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using System.IO;
using System.Collections.ObjectModel;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class StatisticAlarmInfoTest : StatisticAlarmInfoBase, IEquatable<StatisticAlarmInfoTest>
    {
        public StatisticAlarmInfoTest()
            : base()
        {
            this.SecondsHigh = 0;
            this.SecondsLow = 0;
            base.AlarmType = StatisticAlarmType.Test;
        }
        /// <summary>
        /// Both values are stored as given; zero is allowed, as the parameterless constructor
        /// itself uses it.
        /// </summary>
        public StatisticAlarmInfoTest(uint secondsHigh, uint secondsLow)
            : this()
        {
            this.SecondsHigh = secondsHigh;
            this.SecondsLow = secondsLow;
        }


        private uint secondsHigh;
        public uint SecondsHigh
        {
            get { return this.secondsHigh; }
            set { this.secondsHigh = value; }
        }
        private uint secondsLow;
        public uint SecondsLow
        {
            get { return this.secondsLow; }
            set { this.secondsLow = value; }
        }

        /// <summary>
        /// Rejects any value but Test with MessageFrameworkOperationException; assigning Test
        /// leaves the stored value untouched.
        /// </summary>
        public override StatisticAlarmType AlarmType
        {
            get { return base.AlarmType; }
            set
            {
                if (value != StatisticAlarmType.Test)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Test");
            }
        }


        /// <summary>
        /// Equal only when the base comparison holds and both counts match; for example, (10, 5)
        /// and (5, 10) are unequal.
        /// </summary>
        public bool Equals(StatisticAlarmInfoTest other)
        {
            if ((object)other == null)
                return false;
            return (base.Equals(other) && SecondsHigh.Equals(other.SecondsHigh) && SecondsLow.Equals(other.SecondsLow));
        }
        public override bool Equals(StatisticAlarmInfoBase other)
        {
            return (object)other != null && typeof(StatisticAlarmInfoTest).IsAssignableFrom(other.GetType()) && Equals((StatisticAlarmInfoTest)other);
        }

        /// <summary>
        /// After the base data come SecondsHigh and then SecondsLow, four little-endian bytes each,
        /// so a SecondsHigh of 60 becomes 3C 00 00 00.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write(SecondsHigh);
            writer.Write(SecondsLow);
        }

        /// <summary>
        /// Copies only the two counts into a freshly constructed instance; the clone's unparsed
        /// bytes are whatever a new instance starts with, not this one's.
        /// </summary>
        public StatisticAlarmInfoTest CloneSpecific()
        {
            StatisticAlarmInfoTest ret = new StatisticAlarmInfoTest();
            ret.SecondsHigh = this.SecondsHigh;
            ret.SecondsLow = this.SecondsLow;

            return ret;
        }

        protected override int GetSpecificByteLength()
        {
            int ret = 0;
            ret += 4;
            ret += 4;

            return ret;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            this.SecondsHigh = reader.ReadUInt32();
            this.SecondsLow = reader.ReadUInt32();
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
