/*
 * Describes the OltLegacyPppoeMode enum for the framework. The enum is held in a ushort and has
 * four entries for PPPoE options, in the Pppoe category.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class OltLegacyPppoeModeDescriptor : EnumDescriptor<OltLegacyPppoeMode, ushort>
    {
        public OltLegacyPppoeModeDescriptor()
            :base("OltLegacyPppoeMode",
                  "OLT Legacy Pppoe Mode",
                  "PPPoE mode bits",
                  Categories.Pppoe, true)
        {

        }

        /// <summary>
        /// The values 1, 2, 4 and 8 each occupy one bit, so options combine by OR without clashing.
        /// SnoopingEnable with PppoePlusEnable gives 1 | 8 = 9, and all four together give 15.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
        {
            return new EnumEntryDescriptor<ushort>[]
            {
                new EnumEntryDescriptor<ushort>("SnoopingEnable",
                                                "Snooping Enable", 
                                                "PPPoE Snooping / MAC Learning Enable", 1),
                new EnumEntryDescriptor<ushort>("SendPadtToServer",
                                                "Send Padt To Server",
                                                "Send PADT to Server (upstream) on Session timeout", 2),
                new EnumEntryDescriptor<ushort>("SendPadtToClient",
                                                "Send Padt To Client", 
                                                "Send PADT to Client (downstream) on Session timeout", 4),
                new EnumEntryDescriptor<ushort>("PppoePlusEnable",
                                                "Pppoe Plus Enable", 
                                                "PPPoE+ Feature Enable", 8)
            };
        }
    }
}
