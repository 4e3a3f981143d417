/*
 * Maps TELBEZO VLAN mode names to one-byte codes for the message framework.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Maps TELBEZO VLAN modes to their one-byte codes; SpecialTransparent uses 0xFF and falls outside
    /// the 0 to 4 range.
    /// </summary>
    internal class TelbezoVlanModeDescriptor : EnumDescriptor<TelbezoVlanMode, byte>
    {
        /// <summary>
        /// The last argument is false, and the codes are plain values rather than bits: 0x03 is
        /// Aggregate, not Tag combined with Translation.
        /// </summary>
        public TelbezoVlanModeDescriptor()
            : base("TelbezoVlanMode", "TELBEZO Vlan Mode", "", Categories.Misc, false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // A byte that matches none of these six codes has no named entry; that covers 0x05
            // through 0xFE.
            return new EnumEntryDescriptor<byte>[]
                {
                    new EnumEntryDescriptor<byte>("Transparent", "Transparent", "", 0x00),
                    new EnumEntryDescriptor<byte>("Tag", "Tag", "", 0x01),
                    new EnumEntryDescriptor<byte>("Translation", "Translation", "", 0x02),
                    new EnumEntryDescriptor<byte>("Aggregate", "Aggregate", "", 0x03),
                    new EnumEntryDescriptor<byte>("Trunk", "Trunk", "", 0x04),
                    new EnumEntryDescriptor<byte>("SpecialTransparent", "Special Transparent", "", 0xFF),
                };
        }
    }
}
