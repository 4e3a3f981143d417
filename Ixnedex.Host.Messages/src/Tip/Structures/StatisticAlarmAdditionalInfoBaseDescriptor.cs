/*
 * Describes the classified statistic-alarm additional-info structure: a common InfoType and Length
 * pair plus fields specific to a subtype, with InfoType choosing the subtype. The constructor
 * passes the base descriptor the length-field info and the InfoType descriptor as the classifying
 * field. GetSubStructures maps type values to concrete classes.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    class StatisticAlarmAdditionalInfoBaseDescriptor : ClassifiedStructureDescriptor<StatisticAlarmAdditionalInfoBase, StatisticAlarmAdditionalInfoType>
    {
        public StatisticAlarmAdditionalInfoBaseDescriptor()
            : base(
                "StatisticAlarmAdditionalInfoBase",
                "Statistic Alarm Additional Info Base",
                "A structure containing additional information to provision statistic alarms",
                Categories.Alarms,
                new StatisticAlarmAdditionalInfoBaseLengthFieldInfo(),
                new StatisticAlarmAdditionalInfoBase_InfoTypeFieldDescriptor())
        {
        }

        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[] {
                new StatisticAlarmAdditionalInfoBase_InfoTypeFieldDescriptor(),
                new StatisticAlarmAdditionalInfoBase_LengthFieldDescriptor()
            };
        }

        /// <summary>
        /// Soak, SampleInterval and Gpio are each tied to their type value, while
        /// StatisticAlarmAdditionalInfoUnknown is registered with no type value.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<StatisticAlarmAdditionalInfoType>> GetSubStructures()
        {
            return new SubStructureDescriptor<StatisticAlarmAdditionalInfoType>[] {
                new SubStructureDescriptor<StatisticAlarmAdditionalInfoType>(
                    typeof(StatisticAlarmAdditionalInfoUnknown)),
                new SubStructureDescriptor<StatisticAlarmAdditionalInfoType>(
                    typeof(StatisticAlarmAdditionalInfoSoak), StatisticAlarmAdditionalInfoType.Soak),
                new SubStructureDescriptor<StatisticAlarmAdditionalInfoType>(
                    typeof(StatisticAlarmAdditionalInfoSampleInterval), StatisticAlarmAdditionalInfoType.SampleInterval),
                new SubStructureDescriptor<StatisticAlarmAdditionalInfoType>(
                    typeof(StatisticAlarmAdditionalInfoGpio), StatisticAlarmAdditionalInfoType.Gpio)
            };
        }

        /// <summary>
        /// Tells the framework which descriptor holds the length, an Add of 0, no options, and how
        /// to fetch the bytes a parsed structure left unread.
        /// </summary>
        private class StatisticAlarmAdditionalInfoBaseLengthFieldInfo : ILengthFieldInfo
        {
            public IFieldDescriptor Field
            {
                get { return new StatisticAlarmAdditionalInfoBase_LengthFieldDescriptor(); }
            }

            public int Add
            {
                get { return 0; }
            }

            public LengthFieldOptions Options
            {
                get { return LengthFieldOptions.None; }
            }

            public IList<byte> GetUnparsedBytes(object parent)
            {
                // The cast throws InvalidCastException for any parent that is not a
                // StatisticAlarmAdditionalInfoBase.
                StatisticAlarmAdditionalInfoBase structure = (StatisticAlarmAdditionalInfoBase)parent;

                return structure.GetUnparsedBytes();
            }
        }
    }
}
