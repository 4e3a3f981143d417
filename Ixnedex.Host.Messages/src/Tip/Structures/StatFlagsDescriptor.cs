/*
 * Describes the StatFlags enum to the message framework as byte-valued entries: the constructor
 * supplies its name, display name, description and category, and GetEntries lists the four flags,
 * each with a name, display name, help text and its enum value cast to byte.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Flags enum (last base argument true), so entries may be combined in one byte.
    /// </summary>
    internal class StatFlagsDescriptor : EnumDescriptor<StatFlags, byte>
    {
        public StatFlagsDescriptor()
            : base("StatFlags", "Stat Flags", "Statistic ID flags", Categories.Statistics, true)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // A new array is built on every call, and each value comes from the StatFlags member
            // itself, so renumbering the enum needs no change here.
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("Reset", "Reset", "Reset OLT counters for the target statistic", 
                    (byte)StatFlags.Reset),
                new EnumEntryDescriptor<byte>("NotSupported", "Not Supported", "Set by the OLT when a statistic is not supported", 
                    (byte)StatFlags.NotSupported),
                new EnumEntryDescriptor<byte>("NoZeroes", "No Zeroes", "If this is set, the OLT will not report 0 statistics", 
                    (byte)StatFlags.NoZeroes),
                new EnumEntryDescriptor<byte>("SilentAlarm", "Silent Alarm", "If this is set, the OLT will not report autonomous alarms aginst this statistic", 
                    (byte)StatFlags.SilentAlarm)
            };
        }
    }
}
