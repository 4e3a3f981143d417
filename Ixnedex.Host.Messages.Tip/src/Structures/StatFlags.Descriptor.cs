/*
 * Describes the StatFlags bit set to the message framework, with names, a description and the
 * Statistics category. Its flags marker is set to true, and it has one entry per bit. Each entry
 * names a single bit of the byte that StatId writes after its element.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Messages;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class StatFlagsDescriptor : EnumDescriptor<StatFlags, byte>
    {
        public override string ShortName
        {
            get { return "StatFlags"; }
        }

        public override string LongName
        {
            get { return "Stat Flags"; }
        }

        public override string Description
        {
            get { return "Statistic ID flags"; }
        }

        public override ICategory Category
        {
            get { return Categories.Statistics; }
        }

        /// <summary>
        /// True because the values are single bits meant to be combined; for example 0x05 is Reset
        /// together with NoZeroes.
        /// </summary>
        public override bool Flags
        {
            get { return true; }
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Only bits 0x01 to 0x08 are defined, and the upper four bits (0x10 to 0x80) have no
            // entry. No entry has the value 0, although StatId defaults its flags to
            // StatFlags.None.
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>
                (
                    "Reset",
                    "Reset",
                    "Reset OLT counters for the target statistic",
                    0x01
                ),
                new EnumEntryDescriptor<byte>
                (
                    "NotSupported",
                    "Not Supported",
                    "Set by the OLT when a statistic is not supported",
                    0x02
                ),
                new EnumEntryDescriptor<byte>
                (
                    "NoZeroes",
                    "No Zeroes",
                    "If this is set, the OLT will not report 0 statistics",
                    0x04
                ),
                new EnumEntryDescriptor<byte>
                (
                    "SilentAlarm",
                    "Silent Alarm",
                    "If this is set, the OLT will not report autonomous alarms aginst this statistic",
                    0x08
                ),
            };
        }
    }
}
