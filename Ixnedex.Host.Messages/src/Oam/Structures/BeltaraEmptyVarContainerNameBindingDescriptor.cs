namespace Ixnedex.Host.Messages.Oam.Structures {
    using System.Collections.Generic;
    using Oam;
    using Ixnedex.Host.MessageFramework;

    /// <summary>
    ///     Beltara Empty Var Container Name Binding Structure Descriptor
    /// </summary>
    internal class BeltaraEmptyVarContainerNameBindingDescriptor : StructureDescriptor<BeltaraEmptyVarContainerNameBinding> {
        /// <summary>
        ///     Initializes a new instance of the BeltaraEmptyVarContainerNameBindingDescriptor class
        /// </summary>
        public BeltaraEmptyVarContainerNameBindingDescriptor()
            : base(
                "BeltaraEmptyVarContainerNameBinding",
                "Beltara Empty Var Container Name Binding",
                "",
                Categories.Misc) {
        }

        /// <summary>
        ///     Gets the Field Descriptors for the Beltara Empty Var Container Name Binding Structure
        /// </summary>
        /// <returns>Field Descriptors for the Beltara Empty Var Container Name Binding Structure</returns>
        public override IEnumerable<IFieldDescriptor> GetFields() {
            // Only ObjectContext is exposed; the branch is fixed by the type.
            return new IFieldDescriptor[] {new BeltaraEmptyVarContainerNameBinding_ObjectContextFieldDescriptor()};
        }
    }

    /// <summary>
    ///     Object Context Field Descriptor
    /// </summary>
    internal class BeltaraEmptyVarContainerNameBinding_ObjectContextFieldDescriptor :
        FieldDescriptor<BeltaraObjectContextBase, BeltaraEmptyVarContainerNameBinding> {
        /// <summary>
        ///     Initializes a new instance of the BeltaraEmptyVarContainerNameBinding_ObjectContextFieldDescriptor class
        /// </summary>
        public BeltaraEmptyVarContainerNameBinding_ObjectContextFieldDescriptor()
            : base("ObjectContext", "Object Context", "") {
        }

        /// <summary>
        ///     Gets Object Context value from the parent structure
        /// </summary>
        /// <param name="parent">Parent structure to get value from</param>
        /// <returns>Object Context value from the parent structure</returns>
        public override BeltaraObjectContextBase GetValue(BeltaraEmptyVarContainerNameBinding parent) {
            // Returns the live context object, not a copy.
            return parent.ObjectContext;
        }

        /// <summary>
        ///     Sets Object Context value in the parent structure
        /// </summary>
        /// <param name="parent">Parent structure to set value in</param>
        /// <param name="value">Object Context value to set</param>
        public override void SetValue(BeltaraEmptyVarContainerNameBinding parent, BeltaraObjectContextBase value) {
            // Goes through the property, so a null value throws.
            parent.ObjectContext = value;
        }
    }
}
