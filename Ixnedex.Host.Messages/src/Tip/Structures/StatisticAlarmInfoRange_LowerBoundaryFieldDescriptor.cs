/*
 * Lets the framework read and write StatisticAlarmInfoRange.LowerBoundary by name; writes go
 * through the property, so an equal value is skipped and a change raises PropertyChanged.
 */
using System;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class StatisticAlarmInfoRange_LowerBoundaryFieldDescriptor : FieldDescriptor<UInt32, StatisticAlarmInfoRange>
	{
		public StatisticAlarmInfoRange_LowerBoundaryFieldDescriptor()
			: base("LowerBoundary", "Lower Boundary", "Lower statistic boundary")
        {
        }
		
		public override UInt32 GetValue(StatisticAlarmInfoRange parent)
		{
			return parent.LowerBoundary;
		}

		public override void SetValue(StatisticAlarmInfoRange parent, UInt32 value)
		{
			parent.LowerBoundary = value;
		}
	}
}
