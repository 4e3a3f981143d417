namespace Ixnedex.Host.Messages.Oam.Structures {
    using System.Collections.Generic;
    using Oam;
    using Ixnedex.Host.MessageFramework;

    /// <summary>
    ///     Beltara Var Container Action Structure Descriptor
    /// </summary>
    internal class BeltaraVarContainerActionDescriptor : StructureDescriptor<BeltaraVarContainerAction> {
        /// <summary>
        ///     Initializes a new instance of the BeltaraVarContainerActionDescriptor class
        /// </summary>
        public BeltaraVarContainerActionDescriptor()
            : base(
                "BeltaraVarContainerAction",
                "Beltara Var Container Action",
                "",
                Categories.Misc) {
        }

        /// <summary>
        ///     Gets the Field Descriptors for the Beltara Var Container Action Structure
        /// </summary>
        /// <returns>Field Descriptors for the Beltara Var Container Action Structure</returns>
        public override IEnumerable<IFieldDescriptor> GetFields() {
            // Only Action is exposed; the branch is fixed by the type and so is not offered as a
            // field.
            return new IFieldDescriptor[] {new BeltaraVarContainerAction_ActionFieldDescriptor()};
        }
    }

    /// <summary>
    ///     Action Field Descriptor
    /// </summary>
    internal class BeltaraVarContainerAction_ActionFieldDescriptor :
        FieldDescriptor<BeltaraActionValueBase, BeltaraVarContainerAction> {
        /// <summary>
        ///     Initializes a new instance of the BeltaraVarContainerAction_ActionFieldDescriptor class
        /// </summary>
        public BeltaraVarContainerAction_ActionFieldDescriptor()
            : base("Action", "Action", "") {
        }

        /// <summary>
        ///     Gets Action value from the parent structure
        /// </summary>
        /// <param name="parent">Parent structure to get value from</param>
        /// <returns>Action value from the parent structure</returns>
        public override BeltaraActionValueBase GetValue(BeltaraVarContainerAction parent) {
            // Returns the live action object, not a copy.
            return parent.Action;
        }

        /// <summary>
        ///     Sets Action value in the parent structure
        /// </summary>
        /// <param name="parent">Parent structure to set value in</param>
        /// <param name="value">Action value to set</param>
        public override void SetValue(BeltaraVarContainerAction parent, BeltaraActionValueBase value) {
            // Goes through the property, so a null value throws.
            parent.Action = value;
        }
    }
}
