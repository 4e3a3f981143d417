/*
 * Describes the common layout of a classified statistic alarm structure: a classifier field
 * holding the alarm type, a read-only length byte, and a table mapping alarm type values to the
 * concrete classes that carry each type's own fields. The nested field descriptors take a
 * StatisticAlarmInfoBase as an untyped parent object and check its type first. The length field
 * info names the length byte and returns any bytes the concrete structure left unparsed. Each
 * property and method builds fresh descriptor objects on every call, so nothing is cached or
 * shared between callers.
 */
using System;
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;
using Ixnedex.Host.Messages;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class StatisticAlarmInfoBaseDescriptor : ClassifiedStructureDescriptor<StatisticAlarmInfoBase, StatisticAlarmType>
    {
        /// <summary>
        /// Points the structure's length at the AlarmInfoLen byte, with both Add and ZeroValue
        /// returning 0.
        /// </summary>
        private class StatisticAlarmInfoBaseLengthFieldInfo : ILengthFieldInfo
        {
            public IFieldDescriptor Field { get { return new AlarmInfoLenFieldDescriptor(); } }
            public int Add { get { return 0; } }
            public int ZeroValue { get { return 0; } }
            /// <summary>
            /// The parent is cast directly, so a parent of another type throws InvalidCastException
            /// and a null parent fails on the method call; the bytes are whatever the concrete
            /// class's UnpackClassifiedFields stored as unparsed.
            /// </summary>
            public IList<byte> GetUnparsedBytes(Object parent)
            {
                return ((StatisticAlarmInfoBase)parent).GetUnparsedBytes();
            }
        }

        /// <summary>
        /// Classifier field, whose value selects an entry of GetSubStructures. The type test
        /// accepts StatisticAlarmInfoBase or any subclass; other objects raise ArgumentException,
        /// and null raises ArgumentNullException.
        /// </summary>
        private class AlarmTypeFieldDescriptor : FieldDescriptor<StatisticAlarmType>
        {
            public override string ShortName { get { return "AlarmType"; } }
            public override string LongName { get { return "Alarm Type"; } }
            public override string Description { get { return "How to set up the statistic alarm"; } }

            public override StatisticAlarmType GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(StatisticAlarmInfoBase).IsAssignableFrom(parent.GetType()))
                    return ((StatisticAlarmInfoBase)parent).AlarmType;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assigning goes through the virtual AlarmType property, so a concrete subclass
            /// accepts only its own type value; for example, setting Range on a
            /// StatisticAlarmInfoThreshold throws MessageFrameworkOperationException instead of
            /// switching the structure.
            /// </summary>
            public override void SetValue(Object parent, StatisticAlarmType value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(StatisticAlarmInfoBase).IsAssignableFrom(parent.GetType()))
                    ((StatisticAlarmInfoBase)parent).AlarmType = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// CanSetValue is false and only GetValue is overridden, so the framework sees this byte as
        /// read-only; being a byte, it ranges from 0 to 255.
        /// </summary>
        private class AlarmInfoLenFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName { get { return "AlarmInfoLen"; } }
            public override string LongName { get { return "Alarm Info Len"; } }
            public override string Description { get { return "Length of the alarm-specific data to follow"; } }
            public override Boolean CanSetValue { get { return false; } }

            public override byte GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(StatisticAlarmInfoBase).IsAssignableFrom(parent.GetType()))
                    return ((StatisticAlarmInfoBase)parent).AlarmInfoLen;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        public override string ShortName { get { return "StatisticAlarmInfoBase"; } }
        public override string LongName { get { return "Statistic Alarm Info Base"; } }
        public override string Description { get { return @"A structure containing information to provision statistic alarms"; } }
        public override ICategory Category { get { return Categories.Alarms; } }
        public override ILengthFieldInfo LengthFieldInfo { get { return new StatisticAlarmInfoBaseLengthFieldInfo(); } }
        public override FieldDescriptor<StatisticAlarmType> ClassifierField { get { return new AlarmTypeFieldDescriptor(); } }

        /// <summary>
        /// Fields present in every alarm type: the classifier first, then the length byte.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[]
                       {
                           new AlarmTypeFieldDescriptor(),
                           new AlarmInfoLenFieldDescriptor()
                       };
        }

        /// <summary>
        /// StatisticAlarmInfoUnknown is the only entry given no type value. Each other entry pairs
        /// a concrete class with the StatisticAlarmType value that selects it, so a new alarm type
        /// needs its own entry here to map its value to a class.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<StatisticAlarmType>> GetSubStructures()
        {
            return new SubStructureDescriptor<StatisticAlarmType>[]
                       {
                           new SubStructureDescriptor<StatisticAlarmType>(typeof (StatisticAlarmInfoUnknown)),
                           new SubStructureDescriptor<StatisticAlarmType>(typeof (StatisticAlarmInfoDisabled), StatisticAlarmType.None),
                           new SubStructureDescriptor<StatisticAlarmType>(typeof (StatisticAlarmInfoThreshold), StatisticAlarmType.Threshold),
                           new SubStructureDescriptor<StatisticAlarmType>(typeof (StatisticAlarmInfoRange), StatisticAlarmType.Range),
                           new SubStructureDescriptor<StatisticAlarmType>(typeof (StatisticAlarmInfoTest), StatisticAlarmType.Test),
                           new SubStructureDescriptor<StatisticAlarmType>(typeof (StatisticAlarmInfoThresholdSigned), StatisticAlarmType.ThresholdSigned)
                       };
        }
    }
}
