/*
 * Binds the framework's field named "Value" to the ulong Value property of a
 * BeltaraAttributeValueStdMacExcessiveCollisions, delegating every call to the parent instance it
 * is handed.
 */
namespace Ixnedex.Host.Messages.Oam.Structures {
    using Utilities;

    internal class BeltaraAttributeValueStdMacExcessiveCollisions_ValueFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<ulong, BeltaraAttributeValueStdMacExcessiveCollisions>{
            public BeltaraAttributeValueStdMacExcessiveCollisions_ValueFieldDescriptor()
            : base("Value", "Value", "")
        {
        }

        public override ulong GetValue(BeltaraAttributeValueStdMacExcessiveCollisions parent)
        {
		    return parent.Value;
        }

        public override void SetValue(BeltaraAttributeValueStdMacExcessiveCollisions parent, ulong value)
        {
		    parent.Value=value;
        }

        /// <summary>
        /// When this is false, GetSpecificByteLength counts 0 bytes instead of 8 and Pack writes no
        /// value.
        /// </summary>
        public override bool GetHasValue(BeltaraAttributeValueStdMacExcessiveCollisions parent)
        {
		    return parent.HasValue;
        }		    
    }
}
