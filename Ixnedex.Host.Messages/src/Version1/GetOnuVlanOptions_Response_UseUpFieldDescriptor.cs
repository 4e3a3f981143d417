/*
 * Gives the framework get and set access to the response-only UseUp flag, which the response
 * carries alongside AltEthType and UseDown.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1;

namespace Ixnedex.Host.Messages.Version1
{
    internal class GetOnuVlanOptions_Response_UseUpFieldDescriptor : FieldDescriptor<bool, GetOnuVlanOptionsResponseBase>
    {
        public GetOnuVlanOptions_Response_UseUpFieldDescriptor()
            : base("UseUp", "Use Up", "Use this VLAN type to tag upstream")
        {
        }

        public override bool GetValue(GetOnuVlanOptionsResponseBase parent)
        {
            return parent.UseUp;
        }

        /// <summary>
        /// The value also flows into SetOnuVlanOptionsRequest through ToSetRequest, so an edit made
        /// here is what a converted set request carries.
        /// </summary>
        public override void SetValue(GetOnuVlanOptionsResponseBase parent, bool value)
        {
            parent.UseUp = value;
        }
    }
}
