/*
 * Describes the OnuMulticastFwdQualifiers enumeration to the framework as byte values in the IGMP
 * category, naming the frame fields that multicast forwarding can be qualified on.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class OnuMulticastFwdQualifiersDescriptor
            : EnumDescriptor<OnuMulticastFwdQualifiers, byte>
    {
        public OnuMulticastFwdQualifiersDescriptor()
            : base("OnuMulticastFwdQualifiers", "ONU Multicast Fwd Qualifiers", "Qualifiers for multicast frame forwarding",
                    Categories.Igmp, true)
        {
        }
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Each entry uses one distinct bit, from 0x01 to 0x10, which leaves the top three bits
            // of the byte without a name.
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("L2DA", "L2 D A", "L2 (MAC) destination address", 0x01), 
                new EnumEntryDescriptor<byte>("Vlan", "Vlan", "VLAN tag", 0x02), 
                new EnumEntryDescriptor<byte>("IPDA", "I P D A", "IP destination address", 0x04), 
                new EnumEntryDescriptor<byte>("IPSA", "I P S A", "IP source address", 0x08), 
                new EnumEntryDescriptor<byte>("LogicalLink", "Logical Link", "Logical link ID", 0x10), 
            };
        }
    }
}
