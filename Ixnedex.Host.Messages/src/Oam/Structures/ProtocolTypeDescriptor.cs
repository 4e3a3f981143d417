/*
 * Maps the ProtocolType enum names to the 16-bit type/length codes used in frames, such as Oam to
 * 0x8809, for the message framework.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class ProtocolTypeDescriptor : EnumDescriptor<ProtocolType, ushort>
    {
        /// <summary>
        /// The enum's underlying type is ushort, so each code takes two bytes, unlike the
        /// byte-valued TELBEZO enums.
        /// </summary>
        public ProtocolTypeDescriptor()
            : base("ProtocolType", "Protocol Type", "", Categories.Misc, false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
        {
            // Each entry gives the member name, a display name, an empty description and the
            // numeric code. A code missing from this list has no named entry.
            return new EnumEntryDescriptor<ushort>[] 
                {
                    new EnumEntryDescriptor<ushort>("IPv4", "IPv4", "", 0x0800),
                    new EnumEntryDescriptor<ushort>("Arp", "ARP", "", 0x0806),
                    new EnumEntryDescriptor<ushort>("Vlan", "VLAN", "", 0x8100), 
                    new EnumEntryDescriptor<ushort>("IPv6", "IPv6", "", 0x86DD), 
                    new EnumEntryDescriptor<ushort>("Mpcp", "MPCP", "", 0x8808), 
                    new EnumEntryDescriptor<ushort>("Oam", "OAM", "", 0x8809), 
                    new EnumEntryDescriptor<ushort>("Eapol", "EAPOL", "", 0x888E), 
                    new EnumEntryDescriptor<ushort>("Loopback", "Loopback", "", 0x9000), 
                };
        }
    }
}
