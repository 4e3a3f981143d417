/*
 * Gives the framework get and set access to the response-only AltEthType value, a 16-bit number
 * read back for the ONU.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1;

namespace Ixnedex.Host.Messages.Version1
{
    internal class GetOnuVlanOptions_Response_AltEthTypeFieldDescriptor : FieldDescriptor<ushort, GetOnuVlanOptionsResponseBase>
    {
        public GetOnuVlanOptions_Response_AltEthTypeFieldDescriptor()
            : base("AltEthType", "Alt Eth Type", "Alternate VLAN type (in addition to 0x8100) that ONU will recognize as VLAN")
        {
        }

        /// <summary>
        /// The descriptor adds no range check of its own; it reads and writes the property
        /// directly.
        /// </summary>
        public override ushort GetValue(GetOnuVlanOptionsResponseBase parent)
        {
            return parent.AltEthType;
        }

        public override void SetValue(GetOnuVlanOptionsResponseBase parent, ushort value)
        {
            parent.AltEthType = value;
        }
    }
}
