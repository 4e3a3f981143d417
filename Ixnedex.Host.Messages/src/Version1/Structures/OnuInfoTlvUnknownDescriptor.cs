using System.Collections.Generic;

using Utilities;

using Ixnedex.Host.OltCommunication;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>Descriptor for the OnuInfoTlvUnknown structure</summary>
    internal class OnuInfoTlvUnknownDescriptor : StructureDescriptor<OnuInfoTlvUnknown>
    {
        /// <summary>Creates an instance of OnuInfoTlvUnknownDescriptor</summary>
        public OnuInfoTlvUnknownDescriptor() :
            base(
                "OnuInfoTlvUnknown",
                "ONU Info Tlv Unknown",
                "Parameters for unknown ONU information TLVs",
                Categories.OnuManagement,
                null)
        {
        }

        /// <summary>Gets the fields in this structure</summary>
        /// <returns>An IEnumerable of IFieldDescriptors with the same type
        /// as the type described by this descriptor.</returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // No fields are exposed, so display and editing show nothing for this type.
            return new IFieldDescriptor[0]
            {
            };
        }
    }
}
