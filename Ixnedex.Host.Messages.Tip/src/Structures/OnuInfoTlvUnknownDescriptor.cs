/*
 * Gives the framework a description of OnuInfoTlvUnknown, under the same ONU management category
 * as the known TLV descriptors, and exposes no fields.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class OnuInfoTlvUnknownDescriptor : StructureDescriptor<OnuInfoTlvUnknown>
    {
        #region StructureDescriptor<OnuInfoTlvUnknown> Members

        public override string ShortName
        {
            get
            {
                return ("OnuInfoTlvUnknown");
            }
        }
        public override string LongName
        {
            get
            {
                return ("ONU Info Tlv Unknown");
            }
        }
        public override string Description
        {
            get
            {
                return ("Parameters for unknown ONU information TLVs");
            }
        }
        public override ICategory Category
        {
            get
            {
                return (Categories.OnuManagement);
            }
        }
        public override ILengthFieldInfo LengthFieldInfo
        {
            get
            {
                return (null);
            }
        }
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // An empty array means callers see no editable fields, so the unparsed bytes of an
            // unknown TLV are not reachable through this descriptor.
            return new IFieldDescriptor[0];
        }

        #endregion
    }
}
