/*
 * Describes the VLAN ID classifier clause to the message framework under the Telbezo category,
 * with no parent structure given. GetFields lists the reserved bytes, the value and the operator
 * in the same order Pack writes them, and it creates new descriptors on each call.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System.Collections.Generic;

    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages;
    using Ixnedex.Host.Messages.Tip;

    internal class TelbezoOnuClassifClauseVlanIdDescriptor : StructureDescriptor<TelbezoOnuClassifClauseVlanId>
    {
        public TelbezoOnuClassifClauseVlanIdDescriptor() : base("TelbezoOnuClassifClauseVlanId", "Telbezo ONU Classif Clause VLAN Id", "TELBEZO ONU Classification 6 bytes", Categories.Telbezo, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
                   {
                       new TelbezoOnuClassifClauseVlanId_ReservedFieldDescriptor(),
                       new TelbezoOnuClassifClauseVlanId_ValFieldDescriptor(),
                       new TelbezoOnuClassifClauseVlanId_OpFieldDescriptor(),
                   };
        }
    }

}
