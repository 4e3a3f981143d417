/*
 * Exposes BeltaraAttributeValueTxFrame512To1023 to the message framework as a structure with a
 * single Value field, which is read and written through the field descriptor below.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class BeltaraAttributeValueTxFrame512To1023Descriptor : StructureDescriptor<BeltaraAttributeValueTxFrame512To1023>
    {
        public BeltaraAttributeValueTxFrame512To1023Descriptor()
            : base("BeltaraAttributeValueTxFrame512To1023", "Beltara Attribute Value Tx Frame 512 To 1023", "", Categories.Misc, null)
        { }

        #region IMessageDescriptor
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The array has one entry because the structure packs only one field of its own, the
            // 8-byte Value.
            IFieldDescriptor[] fields = { 
					new BeltaraAttributeValueTxFrame512To1023_ValueFieldDescriptor() //* Variable size value that contains attribute-specific data
										};
            return fields;
        }
        #endregion
    }

    #region Message Field Descriptors
    #region Value
    /// <summary>
    /// Maps the Value field onto the UInt64 property. GetHasValue forwards HasValue, which turns
    /// false once widthCache reaches 128. With a widthCache of 128 the field reports no value, and
    /// Pack and Unpack skip its 8 bytes.
    /// </summary>
    internal class BeltaraAttributeValueTxFrame512To1023_ValueFieldDescriptor : FieldDescriptor<UInt64, BeltaraAttributeValueTxFrame512To1023>
    {
        public BeltaraAttributeValueTxFrame512To1023_ValueFieldDescriptor()
            : base("Value", "Value", "")
        { }

        public override UInt64 GetValue(BeltaraAttributeValueTxFrame512To1023 parent)
        { return parent.Value; }

        public override void SetValue(BeltaraAttributeValueTxFrame512To1023 parent, UInt64 value)
        { parent.Value = value; }

        /// <inheritdoc />
        public override Boolean GetHasValue(BeltaraAttributeValueTxFrame512To1023 parent)
        { return parent.HasValue; }
    }
    #endregion
    #endregion
}
