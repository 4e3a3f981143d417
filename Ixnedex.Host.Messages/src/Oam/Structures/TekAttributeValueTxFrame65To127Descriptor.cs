/*
 * Exposes the single UInt64 Value of TekAttributeValueTxFrame65To127 to the message framework as
 * described metadata, so generic code can read, write and test the field without knowing the
 * concrete type. Each accessor forwards to the structure's own property.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    class TekAttributeValueTxFrame65To127Descriptor : StructureDescriptor<TekAttributeValueTxFrame65To127>
    {
        public TekAttributeValueTxFrame65To127Descriptor() 
            : base("TekAttributeValueTxFrame65To127", "Tek Attribute Value Tx Frame 65 To 127", "", Categories.Misc, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            IFieldDescriptor[] fields = new IFieldDescriptor[] {
                new TekAttributeValueTxFrame65To127_ValueFieldDescriptor()
                };

            return fields;
        }
    }

    /// <summary>
    /// SetValue goes through the Value setter, which raises PropertyChanged only when the number
    /// changes. GetHasValue mirrors HasValue, which turns false once the structure's widthCache is
    /// 128 or more; in that case Pack also skips the 8 bytes.
    /// </summary>
    class TekAttributeValueTxFrame65To127_ValueFieldDescriptor : FieldDescriptor<UInt64, TekAttributeValueTxFrame65To127>
    {
        public TekAttributeValueTxFrame65To127_ValueFieldDescriptor() : base("Value", "Value", "") { }
        public override UInt64 GetValue(TekAttributeValueTxFrame65To127 parent) { return parent.Value; }
        public override void SetValue(TekAttributeValueTxFrame65To127 parent, UInt64 value) { parent.Value = value; }
        public override bool GetHasValue(TekAttributeValueTxFrame65To127 parent) { return parent.HasValue; }
    }
}
