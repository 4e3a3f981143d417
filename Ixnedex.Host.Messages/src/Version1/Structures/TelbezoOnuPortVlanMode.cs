using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// Possible modes for TELBEZO ONU port VLAN.
    /// </summary>
    public enum TelbezoOnuPortVlanMode : byte
    {
        /// <summary>
        /// Transparent (pass-through) VLAN mode
        /// </summary>
        Transparent = 0x00,

        /// <summary>
        /// Add tag VLAN mode
        /// </summary>
        Tag = 0x01,

        /// <summary>
        /// Translate tag VLAN mode
        /// </summary>
        Translate = 0x02
    }

    /// <summary>
    /// Possible modes for TELBEZO ONU port VLAN.
    /// </summary>
    internal class TelbezoOnuPortVlanModeDescriptor : EnumDescriptor<TelbezoOnuPortVlanMode, byte>
    {
        /// <summary>
        /// Describes the byte-backed VLAN mode enum for generic editing tools.
        /// </summary>
        public TelbezoOnuPortVlanModeDescriptor()
            : base("TelbezoOnuPortVlanMode", "Telbezo ONU Port Vlan Mode", "Possible modes for TELBEZO ONU port VLAN", Categories.Telbezo, false)
        {
        }

        /// <summary>
        /// Each entry's value is cast from the enum member, so a renumbered member stays in sync
        /// here. A newly added member, though, must be listed here by hand.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[] 
            { 
                new EnumEntryDescriptor<byte>("Transparent", "Transparent", "Transparent (pass-through) VLAN mode", (byte)(TelbezoOnuPortVlanMode.Transparent)),
                new EnumEntryDescriptor<byte>("Tag", "Tag", "Add tag VLAN mode", (byte)(TelbezoOnuPortVlanMode.Tag)),
                new EnumEntryDescriptor<byte>("Translate", "Translate", "Translate tag VLAN mode", (byte)(TelbezoOnuPortVlanMode.Translate)),
            };
        }
    }
}
