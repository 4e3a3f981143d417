///////////////////////////////////////////////////////////
//                                                       //
//   WARNING: This is a generated file.                  //
//   Any changes made to this file will be lost when     //
//   this file is regenerated!                           //
//                                                       //
///////////////////////////////////////////////////////////

using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Display metadata for unknown-vendor TLVs. It lists no editable fields, since the body is
    /// kept only as raw bytes.
    /// </summary>
    internal class LegacyOnuInfoTlvUnknownDescriptor : StructureDescriptor<LegacyOnuInfoTlvUnknown>
    {
        public LegacyOnuInfoTlvUnknownDescriptor() : base("LegacyOnuInfoTlvUnknown", "Legacy ONU Info Tlv Unknown", "Parameters for unknown ONU information TLVs", Categories.OnuManagement, null) {}
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]{
                };
        }
    }
}
