/*
 * Gives the framework get and set access to the response-only UseDown flag, which the response
 * carries alongside AltEthType and UseUp.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1;

namespace Ixnedex.Host.Messages.Version1
{
    internal class GetOnuVlanOptions_Response_UseDownFieldDescriptor : FieldDescriptor<bool, GetOnuVlanOptionsResponseBase>
    {
        public GetOnuVlanOptions_Response_UseDownFieldDescriptor()
            : base("UseDown", "Use Down", "Use this VLAN type to tag downstream")
        {
        }

        public override bool GetValue(GetOnuVlanOptionsResponseBase parent)
        {
            return parent.UseDown;
        }

        /// <summary>
        /// The value also flows into SetOnuVlanOptionsRequest through ToSetRequest, so an edit made
        /// here is what a converted set request carries.
        /// </summary>
        public override void SetValue(GetOnuVlanOptionsResponseBase parent, bool value)
        {
            parent.UseDown = value;
        }
    }
}
