/*
 * Describes the BeltaraVlanDestinationFlags enum over a byte with two entries: DropUntagged at
 * 0x01 and StripVlanTag at 0x02.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    class BeltaraVlanDestinationFlagsDescriptor : EnumDescriptor<BeltaraVlanDestinationFlags, byte>
    {
        public BeltaraVlanDestinationFlagsDescriptor()
            : base("BeltaraVlanDestinationFlags", "Beltara VLAN Destination Flags", "", Categories.Misc, true)
        {
        }
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // The entry values are separate bits, so a byte of 0x03 has both set and 0x00 has
            // neither.
            return new EnumEntryDescriptor<byte>[] { new EnumEntryDescriptor<byte> ("DropUntagged", "Drop Untagged", "", 0x01), new EnumEntryDescriptor<byte> ("StripVlanTag", "Strip VLAN Tag", "", 0x02), };
        }
    }
}
