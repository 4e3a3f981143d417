/*
 * Describes BeltaraEmptyVarContainerAttribute to the message framework as two fields, Leaf and
 * Error, each read and written through its own field descriptor on the structure's properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utilities;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class BeltaraEmptyVarContainerAttributeDescriptor : StructureDescriptor<BeltaraEmptyVarContainerAttribute>
    {
        public BeltaraEmptyVarContainerAttributeDescriptor()
            : base("BeltaraEmptyVarContainerAttribute", "Beltara Empty Var Container Attribute", "", Categories.Misc, null)
        { }

        #region IMessageDescriptor
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Leaf comes before Error, the same order Pack writes them in: a 2-byte UInt16 and
            // then a single byte, 3 bytes in total.
            IFieldDescriptor[] fields = { 
					new BeltaraEmptyVarContainerAttribute_LeafFieldDescriptor(), //* Two Byte value that identifies the type (not the value) information that is contained in the Value field.
					new BeltaraEmptyVarContainerAttribute_ErrorFieldDescriptor() //* Single Byte value that is used to indicate error conditions resulting from SET or GET operations, or corruption of OAM.
										};
            return fields;
        }
        #endregion
    }

    #region Message Field Descriptors
    #region Leaf
    /// <summary>
    /// Reads and writes Leaf. Unlike the value descriptors it has no GetHasValue override, since
    /// the structure packs Leaf unconditionally.
    /// </summary>
    internal class BeltaraEmptyVarContainerAttribute_LeafFieldDescriptor : FieldDescriptor<BeltaraLeafAttribute, BeltaraEmptyVarContainerAttribute>
    {
        public BeltaraEmptyVarContainerAttribute_LeafFieldDescriptor()
            : base("Leaf", "Leaf", "")
        { }

        public override BeltaraLeafAttribute GetValue(BeltaraEmptyVarContainerAttribute parent)
        { return parent.Leaf; }

        /// <summary>
        /// The structure's setter raises PropertyChanged only when the new leaf differs from the
        /// current one.
        /// </summary>
        public override void SetValue(BeltaraEmptyVarContainerAttribute parent, BeltaraLeafAttribute value)
        { parent.Leaf = value; }
    }
    #endregion

    #region Error
    /// <summary>
    /// Reads and writes Error, the one-byte code that UnpackClassifiedFields casts to OamErrorCode
    /// from the byte it reads.
    /// </summary>
    internal class BeltaraEmptyVarContainerAttribute_ErrorFieldDescriptor : FieldDescriptor<OamErrorCode, BeltaraEmptyVarContainerAttribute>
    {
        public BeltaraEmptyVarContainerAttribute_ErrorFieldDescriptor()
            : base("Error", "Error", "")
        { }

        public override OamErrorCode GetValue(BeltaraEmptyVarContainerAttribute parent)
        { return parent.Error; }

        public override void SetValue(BeltaraEmptyVarContainerAttribute parent, OamErrorCode value)
        { parent.Error = value; }
    }
    #endregion
    #endregion
}
