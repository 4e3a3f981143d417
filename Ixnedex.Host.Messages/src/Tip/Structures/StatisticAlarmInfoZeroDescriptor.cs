/*
 * Describes StatisticAlarmInfoZero to the framework as an alarm structure with no fields of its
 * own.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class StatisticAlarmInfoZeroDescriptor : StructureDescriptor<StatisticAlarmInfoZero>
    {
        public StatisticAlarmInfoZeroDescriptor()
            : base("StatisticAlarmInfoZero", "Statistic Alarm Info Zero", "Provisioning to set up a statistic alarm to fire at zero", Categories.Alarms, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The array is empty because that structure adds no bytes beyond its base; its
            // GetSpecificByteLength returns 0.
            IFieldDescriptor[] retval = new IFieldDescriptor[0];
                return retval;
        }
    }
}
