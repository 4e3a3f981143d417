/*
 * Describes the unknown statistic-alarm info structure to the framework in the alarms category.
 * Its field list is empty, matching its zero specific byte length.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    class StatisticAlarmAdditionalInfoUnknownDescriptor : StructureDescriptor<StatisticAlarmAdditionalInfoUnknown>
    {
        public StatisticAlarmAdditionalInfoUnknownDescriptor()
            : base(
                "StatisticAlarmAdditionalInfoUnknown",
                "Statistic Alarm Additional Info Unknown",
                "Unknown information for statistic alarms",
                Categories.Alarms)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
            };
        }
    }
}
