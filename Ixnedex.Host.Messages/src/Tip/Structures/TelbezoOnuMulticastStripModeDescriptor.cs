/*
 * Registers the byte-backed TelbezoOnuMulticastStripMode enum with the framework under the Telbezo
 * category, giving each byte value a name, a display label and a description.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region Descriptor

    class TelbezoOnuMulticastStripModeDescriptor
     : EnumDescriptor<TelbezoOnuMulticastStripMode, byte>
    {
        public TelbezoOnuMulticastStripModeDescriptor()
            : base("TelbezoOnuMulticastStripMode", "Telbezo Onu Multicast Strip Mode", "Telbezo ONU Port Multicast Striping Mode", Categories.Telbezo, false)
        {
        }
        /// <summary>
        /// Byte 0 maps to NotStripVlanTag, 1 to StripVlanTag and 2 to SwitchVlanTag. These three
        /// values are the only entries listed.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[] {
                    new EnumEntryDescriptor<Byte>("NotStripVlanTag", "Not Strip Vlan Tag", "Not Strip Vlan Tag", (Byte)0  ),
                    new EnumEntryDescriptor<Byte>("StripVlanTag", "Strip Vlan Tag", "Strip Vlan Tag", (Byte)1  ),
                    new EnumEntryDescriptor<Byte>("SwitchVlanTag", "Switch Vlan Tag", "Switch Vlan Tag", (Byte)2  )
            };
        }
    }

    #endregion Descriptor
}
