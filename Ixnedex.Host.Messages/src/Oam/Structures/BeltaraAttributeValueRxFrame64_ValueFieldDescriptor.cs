/*
 * Gives the framework get, set and presence access to the ulong Value of a
 * BeltaraAttributeValueRxFrame64, the one field named by its structure descriptor.
 */
namespace Ixnedex.Host.Messages.Oam.Structures {
    using Utilities;

    internal class BeltaraAttributeValueRxFrame64_ValueFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<ulong, BeltaraAttributeValueRxFrame64>{
            public BeltaraAttributeValueRxFrame64_ValueFieldDescriptor()
            : base("Value", "Value", "")
        {
        }

        public override ulong GetValue(BeltaraAttributeValueRxFrame64 parent)
        {
		    return parent.Value;
        }

        /// <summary>
        /// Uses the Value setter, so assigning the current value changes nothing and raises no
        /// PropertyChanged event.
        /// </summary>
        public override void SetValue(BeltaraAttributeValueRxFrame64 parent, ulong value)
        {
		    parent.Value=value;
        }

        public override bool GetHasValue(BeltaraAttributeValueRxFrame64 parent)
        {
		    return parent.HasValue;
        }		    
    }
}
