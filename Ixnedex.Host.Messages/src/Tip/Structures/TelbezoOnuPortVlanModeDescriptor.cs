/*
 * Supplies the framework with six VLAN mode entries. Each entry pairs an identifier, a display
 * name and help text with the byte value cast from the matching TelbezoOnuPortVlanMode member.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    
    /// <summary>
    /// Describes the TELBEZO ONU port VLAN modes for the management tool, each stored as a byte.
    /// </summary>
    internal class TelbezoOnuPortVlanModeDescriptor : EnumDescriptor<TelbezoOnuPortVlanMode, byte>
    {
        public TelbezoOnuPortVlanModeDescriptor() : base("TelbezoOnuPortVlanMode", "Telbezo ONU Port Vlan Mode", "Possible modes for TELBEZO ONU port VLAN", Categories.Telbezo, false)
        {
        }

        /// <summary>
        /// Builds a new array on each call. The entry values come straight from the enum, so a
        /// change to an enum member's numeric value is picked up here without edits.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[]
                {
                    new EnumEntryDescriptor<byte>("Transparent", "Transparent", "Transparent (pass-through) VLAN mode", (byte)TelbezoOnuPortVlanMode.Transparent),
                    new EnumEntryDescriptor<byte>("Tag", "Tag", "Add tag VLAN mode", (byte)TelbezoOnuPortVlanMode.Tag),
                    new EnumEntryDescriptor<byte>("Translate", "Translate", "Translate tag VLAN mode", (byte)TelbezoOnuPortVlanMode.Translate),
                    new EnumEntryDescriptor<byte>("Aggreation", "Aggreation", "TELBEZO 2.1 N:1 Aggreation Mode", (byte)TelbezoOnuPortVlanMode.Aggreation),
                    new EnumEntryDescriptor<byte>("Trunk", "Trunk", "TELBEZO 2.1 VLAN Trunk Mode", (byte)TelbezoOnuPortVlanMode.Trunk),
                    new EnumEntryDescriptor<byte>("SpecialTransparent", "Special Transparent", "Special transparent (pass-through) VLAN mode", (byte)TelbezoOnuPortVlanMode.SpecialTransparent)
                };
        }
    }
}
