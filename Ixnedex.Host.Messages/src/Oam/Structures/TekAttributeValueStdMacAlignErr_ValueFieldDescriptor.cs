/*
 * Exposes the ulong Value of TekAttributeValueStdMacAlignErr to the message framework as a
 * readable and settable field named Value. Whether the field is present comes from the record's
 * HasValue, not from the number itself.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TekAttributeValueStdMacAlignErr_ValueFieldDescriptor :
        FieldDescriptor<ulong, TekAttributeValueStdMacAlignErr>
    {
        public TekAttributeValueStdMacAlignErr_ValueFieldDescriptor() 
            : base("Value", "Value", "")
        {
        }

        public override ulong GetValue(TekAttributeValueStdMacAlignErr parent)
        {
            return parent.Value;
        }

        public override void SetValue(TekAttributeValueStdMacAlignErr parent, ulong value)
        {
            parent.Value = value;
        }

        public override bool GetHasValue(TekAttributeValueStdMacAlignErr parent)
        {
            return parent.HasValue;
        }
    }
}
