/*
 * Describes StatisticAlarmInfoThresholdSigned to the message framework under the Alarms category.
 * It lists RisingThreshold then FallingThreshold, the same order Pack writes them. Both field
 * descriptors carry int values and route through the properties. The full range from -2147483648
 * to 2147483647 passes through unchanged, and writing the value already held raises no
 * PropertyChanged event.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class StatisticAlarmInfoThresholdSignedDescriptor: StructureDescriptor<StatisticAlarmInfoThresholdSigned>
	{
		public StatisticAlarmInfoThresholdSignedDescriptor() : base("StatisticAlarmInfoThresholdSigned", "Statistic Alarm Info Threshold Signed", "Provisioning to set up a statistic alarm by signed threshold", Categories.Alarms) {}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new StatisticAlarmInfoThresholdSigned_RisingThresholdFieldDescriptor(),
				new StatisticAlarmInfoThresholdSigned_FallingThresholdFieldDescriptor()
			};
		}

	}

	internal class StatisticAlarmInfoThresholdSigned_RisingThresholdFieldDescriptor : FieldDescriptor<int, StatisticAlarmInfoThresholdSigned>
	{
		public StatisticAlarmInfoThresholdSigned_RisingThresholdFieldDescriptor() : base("RisingThreshold", "Rising Threshold", "Rising statistic threshold") { }

		public override int GetValue(StatisticAlarmInfoThresholdSigned parent) { return parent.RisingThreshold; }

		/// <summary>
		/// Goes through the RisingThreshold property, so assigning the current value is a no-op.
		/// </summary>
		public override void SetValue(StatisticAlarmInfoThresholdSigned parent, int value) { parent.RisingThreshold = value; }
	}

	internal class StatisticAlarmInfoThresholdSigned_FallingThresholdFieldDescriptor : FieldDescriptor<int, StatisticAlarmInfoThresholdSigned>
	{
		public StatisticAlarmInfoThresholdSigned_FallingThresholdFieldDescriptor() : base("FallingThreshold", "Falling Threshold", "Falling statistic threshold") { }

		public override int GetValue(StatisticAlarmInfoThresholdSigned parent) { return parent.FallingThreshold; }

		/// <summary>
		/// Goes through the FallingThreshold property, with the same no-op on an equal value.
		/// </summary>
		public override void SetValue(StatisticAlarmInfoThresholdSigned parent, int value) { parent.FallingThreshold = value; }
	}

}
