// *********************************************************************
// Auto-generated code. Do not edit.
// *********************************************************************

using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class StatisticAlarmAdditionalInfoTypeDescriptor : EnumDescriptor<StatisticAlarmAdditionalInfoType, byte>
	{
		public StatisticAlarmAdditionalInfoTypeDescriptor()
			: base("StatisticAlarmAdditionalInfoType", "Statistic Alarm Additional Info Type", "Types of additional information for statistic alarms", Ixnedex.Host.Messages.Tip.Categories.Alarms, false) { }

		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			return new EnumEntryDescriptor<byte>[] {
				new EnumEntryDescriptor<byte>("Soak", "Soak", "Alarm soak times", 128),
				new EnumEntryDescriptor<byte>("SampleInterval", "Sample Interval", "Alarm sample intervals in milliseconds", 129),
				new EnumEntryDescriptor<byte>("Gpio", "Gpio", "GPIO purpose for the alarm", 130)
			};
		}
	}
}
