/*
 * Describes the TelbezoIadPortCodecMode enum to the message framework as UInt32-backed entries,
 * and GetEntries returns its six codec members together with their display texts.
 */
using System;
using System.Collections.Generic;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    class TelbezoIadPortCodecModeDescriptor : EnumDescriptor<TelbezoIadPortCodecMode, UInt32>
    {
        public TelbezoIadPortCodecModeDescriptor()
            : base("TelbezoIadPortCodecMode", "TELBEZO IAD Port Codec Mode", "TELBEZO 2.1 IAD Port Codec Mode", Categories.Misc, false) { }

        public override IEnumerable<EnumEntryDescriptor<UInt32>> GetEntries()
        {
            // Values are 0 to 5 in listed order, so the two G.711 variants are not adjacent: G711a
            // is 0 and G711u is 2.
            return (new EnumEntryDescriptor<UInt32>[] {  new EnumEntryDescriptor<UInt32>("G711a", "G711A", "G.711 A", 0),  new EnumEntryDescriptor<UInt32>("G729", "G729", "G.729", 1),  new EnumEntryDescriptor<UInt32>("G711u", "G711U", "G.711 U", 2),  new EnumEntryDescriptor<UInt32>("G723", "G723", "G.723", 3),  new EnumEntryDescriptor<UInt32>("G726", "G726", "G.726", 4),  new EnumEntryDescriptor<UInt32>("T38", "T38", "T.38", 5)   });
        }
    }
}
