namespace Ixnedex.Host.Messages.Oam.Structures {
    using System.Collections.Generic;
    using Oam;
    using Ixnedex.Host.MessageFramework;

    /// <summary>
    ///     Beltara Attribute Value Tx Bytes Delayed Structure Descriptor
    /// </summary>
    internal class BeltaraAttributeValueTxBytesDelayedDescriptor : StructureDescriptor<BeltaraAttributeValueTxBytesDelayed> {
        /// <summary>
        ///     Initializes a new instance of the BeltaraAttributeValueTxBytesDelayedDescriptor class
        /// </summary>
        public BeltaraAttributeValueTxBytesDelayedDescriptor()
            : base(
                "BeltaraAttributeValueTxBytesDelayed",
                "Beltara Attribute Value Tx Bytes Delayed",
                "",
                Categories.Misc) {
        }

        /// <summary>
        ///     Gets the Field Descriptors for the Beltara Attribute Value Tx Bytes Delayed Structure
        /// </summary>
        /// <returns>Field Descriptors for the Beltara Attribute Value Tx Bytes Delayed Structure</returns>
        public override IEnumerable<IFieldDescriptor> GetFields() {
            // Value is the only exposed field; presence is reported through GetHasValue.
            return new IFieldDescriptor[] {new BeltaraAttributeValueTxBytesDelayed_ValueFieldDescriptor()};
        }
    }

    /// <summary>
    ///     Value Field Descriptor
    /// </summary>
    internal class BeltaraAttributeValueTxBytesDelayed_ValueFieldDescriptor :
        FieldDescriptor<ulong, BeltaraAttributeValueTxBytesDelayed> {
        /// <summary>
        ///     Initializes a new instance of the BeltaraAttributeValueTxBytesDelayed_ValueFieldDescriptor class
        /// </summary>
        public BeltaraAttributeValueTxBytesDelayed_ValueFieldDescriptor()
            : base("Value", "Value", "") {
        }

        /// <summary>
        ///     Gets Value value from the parent structure
        /// </summary>
        /// <param name="parent">Parent structure to get value from</param>
        /// <returns>Value value from the parent structure</returns>
        public override ulong GetValue(BeltaraAttributeValueTxBytesDelayed parent) {
            // Returns the stored number even when HasValue is false, in which case it is zero or
            // the last set value.
            return parent.Value;
        }

        /// <summary>
        ///     Sets Value value in the parent structure
        /// </summary>
        /// <param name="parent">Parent structure to set value in</param>
        /// <param name="value">Value value to set</param>
        public override void SetValue(BeltaraAttributeValueTxBytesDelayed parent, ulong value) {
            // Sets the number only; it does not change whether the value is present.
            parent.Value = value;
        }

        /// <summary>
        ///     Gets whether the optional Value field has a value
        /// </summary>
        /// <param name="parent">Parent structure to get value from</param>
        /// <returns>True when the optional Value field has a value</returns>
        public override bool GetHasValue(BeltaraAttributeValueTxBytesDelayed parent) {
            // Lets generic tools tell an absent value apart from a real zero.
            return parent.HasValue;
        }
    }
}
