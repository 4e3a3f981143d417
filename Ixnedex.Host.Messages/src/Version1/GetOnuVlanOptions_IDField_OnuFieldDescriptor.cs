/*
 * Exposes the Onu MAC address as a named field on both the GetOnuVlanOptions request and response
 * bases, letting the framework read and write it generically.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1;

namespace Ixnedex.Host.Messages.Version1
{
    internal class GetOnuVlanOptions_IDField_OnuFieldDescriptor : FieldDescriptor<MacAddress, GetOnuVlanOptionsRequestBase, GetOnuVlanOptionsResponseBase>
    {
        public GetOnuVlanOptions_IDField_OnuFieldDescriptor()
            : base("Onu", "ONU", "ONU in question")
        {
        }

        /// <summary>
        /// Request and response share this one descriptor because Onu is an ID field; the request's
        /// SendResult throws IDFieldMismatchException when the two values differ.
        /// </summary>
        public override MacAddress GetValue(GetOnuVlanOptionsRequestBase parent)
        {
            return parent.Onu;
        }

        public override void SetValue(GetOnuVlanOptionsRequestBase parent, MacAddress value)
        {
            parent.Onu = value;
        }

        public override MacAddress GetValue(GetOnuVlanOptionsResponseBase parent)
        {
            return parent.Onu;
        }

        public override void SetValue(GetOnuVlanOptionsResponseBase parent, MacAddress value)
        {
            parent.Onu = value;
        }
    }
}
