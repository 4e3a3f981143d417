/*
 * Describes the StatisticAlarmType enum in the Alarms category. It lists the ways a statistic
 * alarm can be set up: disabled, threshold, range, signed threshold and a test mode. It gives each
 * way an identifier, a label, a description and a byte code. It keeps no state.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System.Collections.Generic;

    using Ixnedex.Host.MessageFramework;

    /// <summary>
    /// The various possible ways of setting up a statistic alarm
    /// </summary>
    /// <remarks>
    /// This enum has been extended to contain the descriptions that we can use for the host.
    /// </remarks>
    internal sealed class StatisticAlarmTypeDescriptor : EnumDescriptor<StatisticAlarmType, byte>
    {
        public override string ShortName
        {
            get
            {
                return "StatisticAlarmType";
            }
        }

        public override string LongName
        {
            get
            {
                return "Statistic Alarm Type";
            }
        }

        public override string Description
        {
            get
            {
                return "The various possible ways of setting up a statistic alarm";
            }
        }

        public override ICategory Category
        {
            get 
            {
                return Categories.Alarms;
            }
        }

        /// <summary>
        /// False: an alarm has exactly one type at a time, not a combination of bits.
        /// </summary>
        public override bool Flags
        {
            get 
            {
                return false;
            }
        }

        /// <summary>
        /// Each byte is cast from its StatisticAlarmType member, so the codes follow the enum. None
        /// means the alarm is disabled. Test makes the alarm switch between active and inactive. A
        /// new array is built per call.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("None", "None", "Alarm disabled", (byte)StatisticAlarmType.None),
                new EnumEntryDescriptor<byte>("Threshold", "Threshold", "Alarm generated when counter exceeds threshold", (byte)StatisticAlarmType.Threshold),
                new EnumEntryDescriptor<byte>("Range", "Range", "Alarm generated when counter does not fall in range", (byte)StatisticAlarmType.Range),
                new EnumEntryDescriptor<byte>("ThresholdSigned", "Threshold Signed", "Alarm generated when counter exceeds threshold (using signed integers)", (byte)StatisticAlarmType.ThresholdSigned),
                new EnumEntryDescriptor<byte>("Test", "Test", "For testing purposes, causes the alarm to ping-pong between active and inactive", (byte)StatisticAlarmType.Test),
            };
        }
    }
}
