/*
 * Lets the framework read and write StatisticAlarmInfoRange.UpperBoundary by name; writes go
 * through the property, so an equal value is skipped and a change raises PropertyChanged.
 */
using System;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class StatisticAlarmInfoRange_UpperBoundaryFieldDescriptor : FieldDescriptor<UInt32, StatisticAlarmInfoRange>
	{
		public StatisticAlarmInfoRange_UpperBoundaryFieldDescriptor()
			: base("UpperBoundary", "Upper Boundary", "Upper statistic boundary")
        {
        }
		
		public override UInt32 GetValue(StatisticAlarmInfoRange parent)
		{
			return parent.UpperBoundary;
		}

		public override void SetValue(StatisticAlarmInfoRange parent, UInt32 value)
		{
			parent.UpperBoundary = value;
		}
	}
}
