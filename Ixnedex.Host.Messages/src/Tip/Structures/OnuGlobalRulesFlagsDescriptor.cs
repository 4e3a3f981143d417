/*
 * Describes OnuGlobalRulesFlags to the message framework as a byte-valued enum, filed under
 * Classification. Its three entries each use a separate bit, so a combined byte such as 3 reads as
 * ResumeTraffic plus StopTraffic.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    // ONU global rule flags:
    // 0x01 - Resume Traffic
    // 0x02 - Stop Traffic
    // 0x04 - Erase Rules
    internal class OnuGlobalRulesFlagsDescriptor : EnumDescriptor<OnuGlobalRulesFlags, byte>
    {
        /// <summary>
        /// The final base argument is true here but false in OltLegacyGpioDirDescriptor, whose
        /// entries are the plain values 0 and 1.
        /// </summary>
        public OnuGlobalRulesFlagsDescriptor() :
            base("OnuGlobalRulesFlags", "ONU Global Rules Flags", "ONU global rule flags", Categories.Classification, true)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Entries appear in ascending bit order (1, 2, 4), so any sum of them from 1 to 7
            // names a distinct set.
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("ResumeTraffic","Resume Traffic","Resume traffic after applying rules", (byte)1),
                new EnumEntryDescriptor<byte>("StopTraffic","Stop Traffic","Stop traffic before applying rules", (byte)2),
                new EnumEntryDescriptor<byte>("EraseRules","Erase Rules","Erase all rules before applying rules", (byte)4),
            };
        }
    }
}
