/*
 * Gives the message framework the names, descriptions and byte values of the MulticastGroupLabelId
 * enumeration in the IGMP category. GetEntries returns a new two-entry array on each call: 0 for
 * the null group and 1 for a VLAN tag with an IPv4 address.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    internal class MulticastGroupLabelIdDescriptor : EnumDescriptor<MulticastGroupLabelId, byte>
    {
        public MulticastGroupLabelIdDescriptor() : base("MulticastGroupLabelId", "Multicast Group Label ID", "Key to identify the type of a multicast group label", Categories.Igmp, false) { }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new []
            {
                new EnumEntryDescriptor<byte>( "None", "None", "Specifies a null group",  0),
                new EnumEntryDescriptor<byte>( "VlanIpV4", "Vlan IP V4", "Specifies a VLAN tag + IPv4 address", 1)
            };
        }

    }
}
