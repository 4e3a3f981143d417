/*
 * Describes StatisticAlarmInfoDisabled in the Alarms category. GetFields is empty because the
 * disabled variant packs nothing beyond its base, and its specific byte length is zero.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class StatisticAlarmInfoDisabledDescriptor : StructureDescriptor<StatisticAlarmInfoDisabled>
	{
		public StatisticAlarmInfoDisabledDescriptor()
			: base("StatisticAlarmInfoDisabled", "Statistic Alarm Info Disabled", "Provisioning to disable a statistic alarm", Categories.Alarms, null)
		{}
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
			};
		}
	}
}
