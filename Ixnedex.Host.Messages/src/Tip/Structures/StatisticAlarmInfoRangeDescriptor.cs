/*
 * Describes StatisticAlarmInfoRange for the message framework, giving its name, display name,
 * description and Alarms category, plus descriptors for its two boundary fields.
 */
using System;
using System.Collections.Generic;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class StatisticAlarmInfoRangeDescriptor : StructureDescriptor<StatisticAlarmInfoRange>
	{
		public StatisticAlarmInfoRangeDescriptor()
			: base("StatisticAlarmInfoRange", "Statistic Alarm Info Range", "Provisioning to set up a statistic alarm by value range", Categories.Alarms, null)
		{
		}

		/// <summary>
		/// A new array is built on each call, listing UpperBoundary before LowerBoundary, the order
		/// in which Pack writes them.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new StatisticAlarmInfoRange_UpperBoundaryFieldDescriptor(),
				new StatisticAlarmInfoRange_LowerBoundaryFieldDescriptor(),
			};
		}
	}
}
