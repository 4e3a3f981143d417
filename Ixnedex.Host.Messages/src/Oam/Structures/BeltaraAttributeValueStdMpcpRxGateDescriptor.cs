namespace Ixnedex.Host.Messages.Oam.Structures {
    using System.Collections.Generic;
    using Oam;
    using Ixnedex.Host.MessageFramework;

    /// <summary>
    ///     Beltara Attribute Value Std Mpcp Rx Gate Structure Descriptor
    /// </summary>
    internal class BeltaraAttributeValueStdMpcpRxGateDescriptor : StructureDescriptor<BeltaraAttributeValueStdMpcpRxGate> {
        /// <summary>
        ///     Initializes a new instance of the BeltaraAttributeValueStdMpcpRxGateDescriptor class
        /// </summary>
        public BeltaraAttributeValueStdMpcpRxGateDescriptor()
            : base(
                "BeltaraAttributeValueStdMpcpRxGate",
                "Beltara Attribute Value Std Mpcp Rx Gate",
                "",
                Categories.Misc) {
        }

        /// <summary>
        ///     Gets the Field Descriptors for the Beltara Attribute Value Std Mpcp Rx Gate Structure
        /// </summary>
        /// <returns>Field Descriptors for the Beltara Attribute Value Std Mpcp Rx Gate Structure</returns>
        public override IEnumerable<IFieldDescriptor> GetFields() {
            // Value is the only exposed field; presence is reported through GetHasValue.
            return new IFieldDescriptor[] {new BeltaraAttributeValueStdMpcpRxGate_ValueFieldDescriptor()};
        }
    }

    /// <summary>
    ///     Value Field Descriptor
    /// </summary>
    internal class BeltaraAttributeValueStdMpcpRxGate_ValueFieldDescriptor :
        FieldDescriptor<ulong, BeltaraAttributeValueStdMpcpRxGate> {
        /// <summary>
        ///     Initializes a new instance of the BeltaraAttributeValueStdMpcpRxGate_ValueFieldDescriptor class
        /// </summary>
        public BeltaraAttributeValueStdMpcpRxGate_ValueFieldDescriptor()
            : base("Value", "Value", "") {
        }

        /// <summary>
        ///     Gets Value value from the parent structure
        /// </summary>
        /// <param name="parent">Parent structure to get value from</param>
        /// <returns>Value value from the parent structure</returns>
        public override ulong GetValue(BeltaraAttributeValueStdMpcpRxGate parent) {
            // Returns the stored number even when HasValue is false, in which case it is zero or
            // the last set value.
            return parent.Value;
        }

        /// <summary>
        ///     Sets Value value in the parent structure
        /// </summary>
        /// <param name="parent">Parent structure to set value in</param>
        /// <param name="value">Value value to set</param>
        public override void SetValue(BeltaraAttributeValueStdMpcpRxGate parent, ulong value) {
            // Sets the number only; it does not change whether the value is present.
            parent.Value = value;
        }

        /// <summary>
        ///     Gets whether the optional Value field has a value
        /// </summary>
        /// <param name="parent">Parent structure to get value from</param>
        /// <returns>True when the optional Value field has a value</returns>
        public override bool GetHasValue(BeltaraAttributeValueStdMpcpRxGate parent) {
            // Lets generic tools tell an absent value apart from a real zero.
            return parent.HasValue;
        }
    }
}
