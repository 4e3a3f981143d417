/*
 * Represents an alarm provision of type None, which has no fields beyond the common ones: it packs
 * only the base data, reports zero specific bytes, and on unpacking keeps every remaining byte as
 * unparsed.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using System.IO;
using System.Collections.ObjectModel;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class StatisticAlarmInfoDisabled : StatisticAlarmInfoBase, IEquatable<StatisticAlarmInfoDisabled>
    {
        public StatisticAlarmInfoDisabled()
            : base()
        {
            base.AlarmType = StatisticAlarmType.None;
        }


        /// <summary>
        /// The setter never stores anything: assigning None is accepted as a no-op and any other
        /// value throws, which is why the constructor writes base.AlarmType directly.
        /// </summary>
        public override StatisticAlarmType AlarmType
        {
            get { return base.AlarmType; }
            set
            {
                if (value != StatisticAlarmType.None)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from None");
            }
        }


        public bool Equals(StatisticAlarmInfoDisabled other)
        {
            if ((object)other == null)
                return false;
            return base.Equals(other);
        }
        /// <summary>
        /// Because the class is sealed, the type test passes only for another
        /// StatisticAlarmInfoDisabled; every other alarm type compares unequal.
        /// </summary>
        public override bool Equals(StatisticAlarmInfoBase other)
        {
            return (object)other != null && typeof(StatisticAlarmInfoDisabled).IsAssignableFrom(other.GetType()) && Equals((StatisticAlarmInfoDisabled)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public StatisticAlarmInfoDisabled CloneSpecific()
        {
            StatisticAlarmInfoDisabled ret = new StatisticAlarmInfoDisabled();

            return ret;
        }

        protected override int GetSpecificByteLength()
        {
            int ret = 0;

            return ret;
        }

        /// <summary>
        /// No fields are read, so everything from the reader's current position to the end of its
        /// stream becomes unparsed bytes.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
