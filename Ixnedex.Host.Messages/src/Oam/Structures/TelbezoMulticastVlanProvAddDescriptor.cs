/*
 * Describes TelbezoMulticastVlanProvAdd to the message framework with its internal name, a display
 * name, an empty description and the Misc category. GetFields exposes the one MulticastVlans list
 * field through a descriptor created anew on each call.
 */
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing.Design;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoMulticastVlanProvAddDescriptor : StructureDescriptor<TelbezoMulticastVlanProvAdd>
    {
        public TelbezoMulticastVlanProvAddDescriptor()
            : base("TelbezoMulticastVlanProvAdd",
                   "TELBEZO Multicast VLAN Prov Add",
                   "",
                   Categories.Misc)
        {

        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]{
                new TelbezoMulticastVlanProvAdd_MulticastVlansFieldDescriptor(),
            
            };
        }
    }
}
