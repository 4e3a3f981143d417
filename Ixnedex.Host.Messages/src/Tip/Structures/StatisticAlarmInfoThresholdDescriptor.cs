// *********************************************************************
// Auto-generated code. Do not edit.
// *********************************************************************

using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class StatisticAlarmInfoThresholdDescriptor : StructureDescriptor<StatisticAlarmInfoThreshold>
	{
		public StatisticAlarmInfoThresholdDescriptor()
			: base("StatisticAlarmInfoThreshold", "Statistic Alarm Info Threshold", "Provisioning to set up a statistic alarm by threshold", Messages.Tip.Categories.Alarms, null) { }

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] {
				new StatisticAlarmInfoThreshold_RisingThresholdFieldDescriptor(),
				new StatisticAlarmInfoThreshold_FallingThresholdFieldDescriptor()
			};
		}
	}

	internal class StatisticAlarmInfoThreshold_RisingThresholdFieldDescriptor : FieldDescriptor<uint, StatisticAlarmInfoThreshold>
	{
		public StatisticAlarmInfoThreshold_RisingThresholdFieldDescriptor()
			: base("RisingThreshold", "Rising Threshold", "Rising statistic threshold") { }

		public override uint GetValue(StatisticAlarmInfoThreshold parent)
		{
			return parent.RisingThreshold;
		}

		public override void SetValue(StatisticAlarmInfoThreshold parent, uint value)
		{
			parent.RisingThreshold = value;
		}
	}

	internal class StatisticAlarmInfoThreshold_FallingThresholdFieldDescriptor : FieldDescriptor<uint, StatisticAlarmInfoThreshold>
	{
		public StatisticAlarmInfoThreshold_FallingThresholdFieldDescriptor()
			: base("FallingThreshold", "Falling Threshold", "Falling statistic threshold") { }

		public override uint GetValue(StatisticAlarmInfoThreshold parent)
		{
			return parent.FallingThreshold;
		}

		public override void SetValue(StatisticAlarmInfoThreshold parent, uint value)
		{
			parent.FallingThreshold = value;
		}
	}
}
