/*
 * Describes the byte-valued SlowProtocolSubtype enumeration to the message framework, giving each
 * member a code name, a display name, an empty description and its wire value, filed under the
 * Misc category.
 */
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;


namespace Ixnedex.Host.Messages.Oam.Structures
{
    class SlowProtocolSubtypeDescriptor : EnumDescriptor<SlowProtocolSubtype, byte>
    {
        public SlowProtocolSubtypeDescriptor() :
            base("SlowProtocolSubtype", "Slow Protocol Subtype", "", Categories.Misc, false)
        {
        }
        
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Builds a fresh array on each call, with entries listed in ascending value order from
            // 0x01 to 0x03.
            return new EnumEntryDescriptor<byte>[] {
                new EnumEntryDescriptor<byte>("Lacp", "LACP", "", 0x01),
                new EnumEntryDescriptor<byte>("Lamp", "LAMP", "", 0x02),
                new EnumEntryDescriptor<byte>("Oam", "OAM", "", 0x03),
            };
        }
    }
}
