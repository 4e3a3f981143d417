using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// The various possible ways of setting up a statistic alarm
    /// </summary>
    public enum StatisticAlarmType : byte
    {
        /// <summary>
        /// Values are stored as bytes; 3 is unused, so ThresholdSigned is 4 and Zero follows it as
        /// 5.
        /// </summary>
        None = 0,
        Threshold,
        Range,
        ThresholdSigned = 4,
        Zero,
        /// <summary>
        /// 255 is the largest byte value.
        /// </summary>
        Test = 255
    }

    internal class StatisticAlarmTypeDescriptor : EnumDescriptor<StatisticAlarmType, byte>
    {
        public StatisticAlarmTypeDescriptor()
            : base("StatisticAlarmType", "Statistic Alarm Type", "The various possible ways of setting up a statistic alarm", Categories.Alarms, false)
        {
        }

        /// <summary>
        /// Each entry number must match the enum value above; for example ThresholdSigned is 4 in
        /// both places.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            EnumEntryDescriptor<byte>[] entries = new EnumEntryDescriptor<byte>[6];
            entries[0] = new EnumEntryDescriptor<byte>("None", "None", "Alarm disabled", 0);
            entries[1] = new EnumEntryDescriptor<byte>("Threshold", "Threshold", "Alarm generated when counter exceeds threshold", 1);
            entries[2] = new EnumEntryDescriptor<byte>("Range", "Range", "Alarm generated when counter does not fall in range", 2);
            entries[3] = new EnumEntryDescriptor<byte>("ThresholdSigned", "Threshold Signed", "Alarm generated when counter exceeds threshold (using signed integers)", 4);
            entries[4] = new EnumEntryDescriptor<byte>("Zero", "Zero", "Alarm generated when counter equals zero", 5);
            entries[5] = new EnumEntryDescriptor<byte>("Test", "Test", "For testing purposes, causes the alarm to ping-pong between active and inactive", 255);
            return entries;
        }
    }
}
