/*
 * Registers OnuPortVlanSingle as a structure in the SwitchProvisioning category. It lists its five
 * fields in the order in which they are packed.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class OnuPortVlanSingleDescriptor : StructureDescriptor<OnuPortVlanSingle>
    {
        public OnuPortVlanSingleDescriptor()
            : base("OnuPortVlanSingle", "ONU Port Vlan Single",
                  "Single port VLAN information",
                  Categories.SwitchProvisioning, null)
        {
        }

        /// <summary>
        /// This order matches OnuPortVlanSingle.Pack: both tags, then both modifications, then the
        /// reserved byte.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                new OnuPortVlanSingle_IngressVlanFieldDescriptor(),
                new OnuPortVlanSingle_TranslatedVlanFieldDescriptor(),
                new OnuPortVlanSingle_IngressModFieldDescriptor(),
                new OnuPortVlanSingle_EgressModFieldDescriptor(),
                new OnuPortVlanSingle_ReservedFieldDescriptor()
            };
        }
    }
}
