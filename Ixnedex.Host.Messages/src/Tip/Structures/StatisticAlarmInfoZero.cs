using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// A statistic alarm of the Zero type. It adds no fields of its own, so everything on the wire
    /// comes from the base class.
    /// </summary>
    public class StatisticAlarmInfoZero : StatisticAlarmInfoBase, IEquatable<StatisticAlarmInfoZero>
    {
        /// <summary>
        /// Constructs a new instance of StatisticAlarmInfoZero.
        /// </summary>
        public StatisticAlarmInfoZero()
        {
            // This sets the selector through the base property, because this class's own setter
            // refuses to store any value.
            base.AlarmType = StatisticAlarmType.Zero;
        }

        /// <summary>
        /// Gets the value of the Alarm Type selector on the parent class and
        /// structure type ID of this custom structure type.
        /// </summary>
        /// <remarks>
        /// Once created with this specific value, this structure cannot
        /// change to any other value.
        /// </remarks>
        public override StatisticAlarmType AlarmType
        {
            get { return base.AlarmType; }
            // This setter only checks the value and never stores it. Assigning Zero does nothing,
            // and any other value throws.
            set
            {
                if (value != StatisticAlarmType.Zero)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Zero");
                }
            }
        }

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>true if the current object is equal to the other parameter; otherwise, false.</returns>
        public bool Equals(StatisticAlarmInfoZero other)
        {
            if (other == null)
            {
                return false;
            }
            return base.Equals(other);
        }

        /// <summary>
        /// This also accepts subclasses of StatisticAlarmInfoZero, so a derived instance can
        /// compare equal to a plain one when the base fields match.
        /// </summary>
        public override bool Equals(StatisticAlarmInfoBase other)
        {
            return other != null
                && typeof(StatisticAlarmInfoZero).IsAssignableFrom(other.GetType())
                && Equals((StatisticAlarmInfoZero)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }



        /// <summary>
        /// Creates a new StatisticAlarmInfoZero that is a copy of the current instance.
        /// </summary>
        /// <returns>A new StatisticAlarmInfoZero that is a copy of this instance of type StatisticAlarmInfoZero.</returns>
        public StatisticAlarmInfoZero CloneSpecific()
        {
            // The copy starts from the constructor and copies no base-class fields, including any
            // unparsed bytes.
            StatisticAlarmInfoZero retval = new StatisticAlarmInfoZero();
            return retval;
        }

        protected override int GetSpecificByteLength()
        {
            // This is zero because the Zero type writes nothing beyond the base fields.
            int retval = 0;
            return retval;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Whatever is left in the stream is kept as unparsed bytes, so trailing data is
            // preserved and does not cause a failure. The stream must support Length.
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
