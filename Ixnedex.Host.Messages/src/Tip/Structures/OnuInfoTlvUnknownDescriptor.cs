/*
 * Registers OnuInfoTlvUnknown with the structure framework under the OnuManagement category. It
 * exposes no fields, because the body is kept only as raw bytes.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class OnuInfoTlvUnknownDescriptor : StructureDescriptor<OnuInfoTlvUnknown>
    {
        public OnuInfoTlvUnknownDescriptor()
            : base("OnuInfoTlvUnknown", "ONU Info Tlv Unknown", 
			"Parameters for unknown ONU information TLVs", Categories.OnuManagement)
        {
            
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // An empty list means the framework has no named fields to show or edit for this
            // structure.
            return new IFieldDescriptor[] 
			{
            };
        }
    }
}
