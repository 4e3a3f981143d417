/*
 * Describes the 16-bit OltPppoeMode enum, whose descriptor text calls its values mode bits. It
 * names five entries: snooping, autonomous reporting, PADT to server, PADT to client and PPPoE+.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class OltPppoeModeDescriptor : EnumDescriptor<OltPppoeMode, ushort>
    {
        public OltPppoeModeDescriptor()
            : base("OltPppoeMode", "OLT Pppoe Mode", "OLT PPPoE mode bits", Categories.Pppoe, true)
        {
        }

        /// <summary>
        /// Values are single bits 1, 2, 8, 16 and 32, with 4 not listed. A combined value such as 1
        /// + 2 = 3 turns on both snooping and auto reporting.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
        {
            return new[]
                       {
                           new EnumEntryDescriptor<ushort>("PppoeSnooping", "Pppoe Snooping", "PPPoE Snooping / SW Learning enable", (ushort) 1),
                           new EnumEntryDescriptor<ushort>("PppoeAutoReport", "Pppoe Auto Report", "PPPoE Autonomous Bind / Unbind Reporting enable", (ushort) 2),
                           new EnumEntryDescriptor<ushort>("SendPadtToServer", "Send Padt To Server", "Send PADT to Server (upstream) on Session timeout", (ushort) 8),
                           new EnumEntryDescriptor<ushort>("SendPadtToClient", "Send Padt To Client", "Send PADT to Client (downstream) on Session timeout", (ushort) 16),
                           new EnumEntryDescriptor<ushort>("PppoePlus", "Pppoe Plus", "PPPoE+ feature enable", (ushort) 32),
                       };
        }
    }
}
