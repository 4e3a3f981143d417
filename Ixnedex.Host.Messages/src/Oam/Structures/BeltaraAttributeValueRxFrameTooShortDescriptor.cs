namespace Ixnedex.Host.Messages.Oam.Structures {
    using System.Collections.Generic;
    using Oam;
    using Ixnedex.Host.MessageFramework;

    /// <summary>
    ///     Beltara Attribute Value Rx Frame Too Short Structure Descriptor
    /// </summary>
    internal class BeltaraAttributeValueRxFrameTooShortDescriptor : StructureDescriptor<BeltaraAttributeValueRxFrameTooShort> {
        /// <summary>
        ///     Initializes a new instance of the BeltaraAttributeValueRxFrameTooShortDescriptor class
        /// </summary>
        public BeltaraAttributeValueRxFrameTooShortDescriptor()
            : base(
                "BeltaraAttributeValueRxFrameTooShort",
                "Beltara Attribute Value Rx Frame Too Short",
                "",
                Categories.Misc) {
        }

        /// <summary>
        ///     Gets the Field Descriptors for the Beltara Attribute Value Rx Frame Too Short Structure
        /// </summary>
        /// <returns>Field Descriptors for the Beltara Attribute Value Rx Frame Too Short Structure</returns>
        public override IEnumerable<IFieldDescriptor> GetFields() {
            // Value is the only exposed field; presence is reported through GetHasValue.
            return new IFieldDescriptor[] {new BeltaraAttributeValueRxFrameTooShort_ValueFieldDescriptor()};
        }
    }

    /// <summary>
    ///     Value Field Descriptor
    /// </summary>
    internal class BeltaraAttributeValueRxFrameTooShort_ValueFieldDescriptor :
        FieldDescriptor<ulong, BeltaraAttributeValueRxFrameTooShort> {
        /// <summary>
        ///     Initializes a new instance of the BeltaraAttributeValueRxFrameTooShort_ValueFieldDescriptor class
        /// </summary>
        public BeltaraAttributeValueRxFrameTooShort_ValueFieldDescriptor()
            : base("Value", "Value", "") {
        }

        /// <summary>
        ///     Gets Value value from the parent structure
        /// </summary>
        /// <param name="parent">Parent structure to get value from</param>
        /// <returns>Value value from the parent structure</returns>
        public override ulong GetValue(BeltaraAttributeValueRxFrameTooShort parent) {
            // Returns the stored number even when HasValue is false, in which case it is zero or
            // the last set value.
            return parent.Value;
        }

        /// <summary>
        ///     Sets Value value in the parent structure
        /// </summary>
        /// <param name="parent">Parent structure to set value in</param>
        /// <param name="value">Value value to set</param>
        public override void SetValue(BeltaraAttributeValueRxFrameTooShort parent, ulong value) {
            // Sets the number only; it does not change whether the value is present.
            parent.Value = value;
        }

        /// <summary>
        ///     Gets whether the optional Value field has a value
        /// </summary>
        /// <param name="parent">Parent structure to get value from</param>
        /// <returns>True when the optional Value field has a value</returns>
        public override bool GetHasValue(BeltaraAttributeValueRxFrameTooShort parent) {
            // Lets generic tools tell an absent value apart from a real zero.
            return parent.HasValue;
        }
    }
}
