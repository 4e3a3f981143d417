/*
 * Exposes the InfoType of a statistic-alarm additional-info structure for reading and writing. The
 * base descriptor passes it as the field whose value picks the subtype.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    class StatisticAlarmAdditionalInfoBase_InfoTypeFieldDescriptor : FieldDescriptor<StatisticAlarmAdditionalInfoType, StatisticAlarmAdditionalInfoBase>
    {
        public StatisticAlarmAdditionalInfoBase_InfoTypeFieldDescriptor()
            : base("InfoType", "Info Type", "The type of information to follow")
        {
        }

        public override StatisticAlarmAdditionalInfoType GetValue(StatisticAlarmAdditionalInfoBase parent)
        {
            return parent.InfoType;
        }

        /// <summary>
        /// Assigns InfoType directly on the given object.
        /// </summary>
        public override void SetValue(StatisticAlarmAdditionalInfoBase parent, StatisticAlarmAdditionalInfoType value)
        {
            parent.InfoType = value;
        }
    }
}
