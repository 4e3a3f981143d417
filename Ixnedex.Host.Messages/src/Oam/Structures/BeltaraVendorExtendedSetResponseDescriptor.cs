namespace Ixnedex.Host.Messages.Oam.Structures {
    using System.Collections.Generic;
    using Oam;
    using Ixnedex.Host.MessageFramework;

    /// <summary>
    ///     Beltara Vendor Extended Set Response Structure Descriptor
    /// </summary>
    internal class BeltaraVendorExtendedSetResponseDescriptor : StructureDescriptor<BeltaraVendorExtendedSetResponse> {
        /// <summary>
        ///     Initializes a new instance of the BeltaraVendorExtendedSetResponseDescriptor class
        /// </summary>
        public BeltaraVendorExtendedSetResponseDescriptor()
            : base(
                "BeltaraVendorExtendedSetResponse",
                "Beltara Vendor Extended Set Response",
                "",
                Categories.Misc) {
        }

        /// <summary>
        ///     Gets the Field Descriptors for the Beltara Vendor Extended Set Response Structure
        /// </summary>
        /// <returns>Field Descriptors for the Beltara Vendor Extended Set Response Structure</returns>
        public override IEnumerable<IFieldDescriptor> GetFields() {
            // Vars is the only field exposed for generic access; the opcode is not listed because
            // it cannot be changed.
            return new IFieldDescriptor[] {new BeltaraVendorExtendedSetResponse_VarsFieldDescriptor()};
        }
    }

    /// <summary>
    ///     Vars Field Descriptor
    /// </summary>
    internal class BeltaraVendorExtendedSetResponse_VarsFieldDescriptor :
        FieldDescriptor<BoundedList<BeltaraEmptyVarContainerBase>, BeltaraVendorExtendedSetResponse> {
        /// <summary>
        ///     Initializes a new instance of the BeltaraVendorExtendedSetResponse_VarsFieldDescriptor class
        /// </summary>
        public BeltaraVendorExtendedSetResponse_VarsFieldDescriptor()
            : base("Vars", "Vars", "") {
        }

        /// <summary>
        ///     Gets the list information for the Field.
        /// </summary>
        public override IListFieldInfo GetListInfo() {
            // Marks Vars as a list field whose entries are BeltaraEmptyVarContainerBase, so
            // generic tools treat it as a list rather than a single value.
            return new ListFieldInfo<BeltaraEmptyVarContainerBase>();
        }

        /// <summary>
        ///     Gets Vars value from the parent structure
        /// </summary>
        /// <param name="parent">Parent structure to get value from</param>
        /// <returns>Vars value from the parent structure</returns>
        public override BoundedList<BeltaraEmptyVarContainerBase> GetValue(BeltaraVendorExtendedSetResponse parent) {
            // Returns the live list, not a copy, so edits through the descriptor change the parent
            // directly.
            return parent.Vars;
        }

        /// <summary>
        ///     Sets Vars value in the parent structure
        /// </summary>
        /// <param name="parent">Parent structure to set value in</param>
        /// <param name="value">Vars value to set</param>
        public override void SetValue(BeltaraVendorExtendedSetResponse parent, BoundedList<BeltaraEmptyVarContainerBase> value) {
            // Goes through the property, so a null value or a list with different bounds throws
            // just as a direct assignment would.
            parent.Vars = value;
        }
    }
}
