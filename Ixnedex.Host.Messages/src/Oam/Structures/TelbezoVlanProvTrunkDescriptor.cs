/*
 * Describes TelbezoVlanProvTrunk to the message framework as a Misc structure. It lists its two
 * fields in packing order, default VLAN then permitted VLANs, each backed by its own field
 * descriptor.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoVlanProvTrunkDescriptor : StructureDescriptor<TelbezoVlanProvTrunk>
    {
        public TelbezoVlanProvTrunkDescriptor()
            : base("TelbezoVlanProvTrunk", "TELBEZO VLAN Prov Trunk", "", Categories.Misc, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new TelbezoVlanProvTrunk_DefaultVlanFieldDescriptor(),
                new TelbezoVlanProvTrunk_PermittedVlansFieldDescriptor()
            };
        }
    }
}
