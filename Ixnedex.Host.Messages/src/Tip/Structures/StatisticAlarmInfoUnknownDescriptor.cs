/*
 * Describes StatisticAlarmInfoUnknown to the framework under the Alarms category; GetFields
 * returns an empty array because the type has no fields of its own to edit.
 */
using System.Collections.Generic;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class StatisticAlarmInfoUnknownDescriptor : StructureDescriptor<StatisticAlarmInfoUnknown>
	{
		public StatisticAlarmInfoUnknownDescriptor()
			: base("StatisticAlarmInfoUnknown", "Statistic Alarm Info Unknown", "Unknown statistic alarm provisioning", Categories.Alarms, null)
		{
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
			};
		}
	}
}
