using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Unknown statistic alarm provisioning
    /// </summary>
    /// <remarks>
    /// This process represents an unknown statistic alarm.  If an unknown alarm type is encountered while reading a
    /// StatisticAlarmInfo structure, this stores all unpacked bytes and ignores them when repacking.  If a user sets
    /// this alarm type, then the value is not packed.
    /// </remarks>
    public sealed class StatisticAlarmInfoUnknown : StatisticAlarmInfoBase, IEquatable<StatisticAlarmInfoUnknown>
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <remarks>
        /// Sets all fields to their default values and sets the alarm stat to unknown.
        /// </remarks>
        public StatisticAlarmInfoUnknown()
            : base()
        {
            // The alarm type is forced to None, so a freshly built unknown alarm describes itself
            // as disabled whatever type was read.
            base.AlarmType = StatisticAlarmType.None;
        }

        /// <summary>
        /// Equality defers to the base class only, since this type adds no fields of its own; the
        /// kept raw bytes are left to whatever the base compares.
        /// </summary>
        public bool Equals(StatisticAlarmInfoUnknown other)
        {
            if ((object)other == null)
            {
                return false;
            }

            return base.Equals(other);
        }

        /// <summary>
        /// This override accepts only instances of this type, so an unknown alarm never equals a
        /// known alarm type, even one with the same base values.
        /// </summary>
        public override bool Equals(StatisticAlarmInfoBase other)
        {
            return (object)other != null &&
                   typeof(StatisticAlarmInfoUnknown).IsAssignableFrom(other.GetType()) &&
                   this.Equals((StatisticAlarmInfoUnknown)other);
        }

        /// <summary>
        /// Only the base part is written and the kept raw bytes are not, which matches the rule
        /// that unknown settings are dropped when written back.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// The copy carries over the base values and the raw bytes read into the original.
        /// </summary>
        public StatisticAlarmInfoUnknown CloneSpecific()
        {
            StatisticAlarmInfoUnknown rtn = (StatisticAlarmInfoUnknown)this.MemberwiseClone();

            return rtn;
        }

        /// <summary>
        /// The specific length is zero because nothing beyond the base part is ever packed.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int result = 0;

            return result;
        }

        /// <summary>
        /// Every byte from the current position to the end of the stream is taken, so this must be
        /// the last structure read from that stream. For example, with a length of 40 and a
        /// position of 32, 8 bytes are kept.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            this.unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System.Collections.Generic;

    using Ixnedex.Host.MessageFramework;

    /// <summary>
    /// Unknown statistic alarm provisioning
    /// </summary>
    /// <remarks>
    /// This process represents an unknown statistic alarm.  If an unknown alarm type is encountered while reading a
    /// StatisticAlarmInfo structure, this stores all unpacked bytes and ignores them when repacking.  If a user sets
    /// this alarm type, then the value is not packed.
    /// </remarks>
    internal sealed class StatisticAlarmInfoUnknownDescriptor : StructureDescriptor<StatisticAlarmInfoUnknown>
    {
        public override string ShortName
        {
            get
            {
                return "StatisticAlarmInfoUnknown";
            }
        }

        public override string LongName
        {
            get
            {
                return "Statistic Alarm Info Unknown";
            }
        }

        public override string Description
        {
            get
            {
                return "Unknown statistic alarm provisioning";
            }
        }

        public override ICategory Category
        {
            get
            {
                return Categories.Alarms;
            }
        }

        /// <summary>
        /// An unknown alarm has no described fields and no length field, so tools see it as empty.
        /// </summary>
        public override ILengthFieldInfo LengthFieldInfo { get { return null; } }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] { };
        }
    }
}
