/*
 * Describes StatisticAlarmAdditionalInfoSoak to the message framework under the Alarms category.
 * It lists the two byte fields in the order Pack writes them, SoakTime then ClearTime. Each field
 * descriptor reads and writes through the matching property, so setting the value already held
 * raises no PropertyChanged event.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class StatisticAlarmAdditionalInfoSoakDescriptor: StructureDescriptor<StatisticAlarmAdditionalInfoSoak>
	{
		public StatisticAlarmAdditionalInfoSoakDescriptor() : base("StatisticAlarmAdditionalInfoSoak", "Statistic Alarm Additional Info Soak", "Soaking information for statistic alarms", Categories.Alarms) {}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new StatisticAlarmAdditionalInfoSoak_SoakTimeFieldDescriptor(),
				new StatisticAlarmAdditionalInfoSoak_ClearTimeFieldDescriptor()
			};
		}

	}

	internal class StatisticAlarmAdditionalInfoSoak_SoakTimeFieldDescriptor : FieldDescriptor<byte, StatisticAlarmAdditionalInfoSoak>
	{
		/// <summary>
		/// A byte holds 0 to 255, so the longest soak this field can carry is 255 seconds, taking
		/// the unit from the description.
		/// </summary>
		public StatisticAlarmAdditionalInfoSoak_SoakTimeFieldDescriptor() : base("SoakTime", "Soak Time", "Soak time in seconds") { }

		public override byte GetValue(StatisticAlarmAdditionalInfoSoak parent) { return parent.SoakTime; }

		public override void SetValue(StatisticAlarmAdditionalInfoSoak parent, byte value) { parent.SoakTime = value; }
	}

	internal class StatisticAlarmAdditionalInfoSoak_ClearTimeFieldDescriptor : FieldDescriptor<byte, StatisticAlarmAdditionalInfoSoak>
	{
		/// <summary>
		/// ClearTime has the same 0 to 255 range, in the same unit.
		/// </summary>
		public StatisticAlarmAdditionalInfoSoak_ClearTimeFieldDescriptor() : base("ClearTime", "Clear Time", "Clear time in seconds") { }

		public override byte GetValue(StatisticAlarmAdditionalInfoSoak parent) { return parent.ClearTime; }

		public override void SetValue(StatisticAlarmAdditionalInfoSoak parent, byte value) { parent.ClearTime = value; }
	}

}
