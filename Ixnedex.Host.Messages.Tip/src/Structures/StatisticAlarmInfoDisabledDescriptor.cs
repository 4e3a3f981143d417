/*
 * Describes the None alarm structure to the message framework as having no fields of its own and
 * no length field, matching StatisticAlarmInfoDisabled, which packs nothing beyond the common base
 * data.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class StatisticAlarmInfoDisabledDescriptor : StructureDescriptor<StatisticAlarmInfoDisabled>
    {
        public override string ShortName { get { return "StatisticAlarmInfoDisabled"; } }
        public override string LongName { get { return "Statistic Alarm Info Disabled"; } }
        public override string Description { get { return @"Provisioning to disable a statistic alarm"; } }
        public override ICategory Category { get { return Categories.Alarms; } }
        public override ILengthFieldInfo LengthFieldInfo { get { return null; } }

        /// <summary>
        /// Empty because the disabled structure carries no type-specific data.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {

            return new IFieldDescriptor[]
                       {

                       };
        }
    }
}
