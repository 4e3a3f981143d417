/*
 * Lets the framework read and write TargetOnu on both the request and the response base types
 * through one ID-field descriptor. Writes go through the property setters, so a null address
 * throws ArgumentNullException and only an actual change raises PropertyChanged.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetTelbezoMulticastMode_IDField_TargetOnuFieldDescriptor : FieldDescriptor<MacAddress, GetTelbezoMulticastModeRequestBase, GetTelbezoMulticastModeResponseBase>
    {
        public GetTelbezoMulticastMode_IDField_TargetOnuFieldDescriptor() : base("TargetOnu", "Target ONU", "Target ONU MAC address") { }

        public override MacAddress GetValue(GetTelbezoMulticastModeRequestBase parent)
        {
            return parent.TargetOnu;
        }

        /// <summary>
        /// Request-side setter; the response side below behaves the same way.
        /// </summary>
        public override void SetValue(GetTelbezoMulticastModeRequestBase parent, MacAddress value)
        {
            parent.TargetOnu = value;
        }

        public override MacAddress GetValue(GetTelbezoMulticastModeResponseBase parent)
        {
            return parent.TargetOnu;
        }

        public override void SetValue(GetTelbezoMulticastModeResponseBase parent, MacAddress value)
        {
            parent.TargetOnu = value;
        }
    }
}
