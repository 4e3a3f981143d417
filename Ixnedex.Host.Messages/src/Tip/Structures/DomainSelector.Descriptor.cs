/*
 * Describes the DomainSelector enumeration to the framework as byte-backed entries: None is 0 and
 * Vid, the VLAN ID selector, is 1.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class DomainSelectorDescriptor : EnumDescriptor<DomainSelector, byte>
    {
        public DomainSelectorDescriptor()
            : base("DomainSelector", "Domain Selector", "Possible domain selector types", Categories.Domain, false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Each entry pairs a name, a display name and a description with its underlying byte
            // value.
            return new EnumEntryDescriptor<byte>[]
                       {
                           new EnumEntryDescriptor<byte>("None", "None", "None", (byte) 0x0),
                           new EnumEntryDescriptor<byte>("Vid", "Vid", "VLAN ID", (byte) 0x1)
                       };
        }
    }
}
