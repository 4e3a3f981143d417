/*
 * Describes the Clear multicast VLAN provisioning variant to the message framework with an empty
 * field list, because it has no fields of its own.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoMulticastVlanProvClearDescriptor : StructureDescriptor<TelbezoMulticastVlanProvClear>
    {
        public TelbezoMulticastVlanProvClearDescriptor()
            : base("TelbezoMulticastVlanProvClear", "TELBEZO Multicast VLAN Prov Clear", "", Categories.Misc, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[0];
        }
    }
}
