/*
 * Maps the field named "Value" onto the ulong Value property of a
 * BeltaraAttributeValueRxFrame65To127, and the structure's descriptor returns it from GetFields as
 * its sole entry.
 */
namespace Ixnedex.Host.Messages.Oam.Structures {
    using Utilities;

    internal class BeltaraAttributeValueRxFrame65To127_ValueFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<ulong, BeltaraAttributeValueRxFrame65To127>{
            public BeltaraAttributeValueRxFrame65To127_ValueFieldDescriptor()
            : base("Value", "Value", "")
        {
        }

        public override ulong GetValue(BeltaraAttributeValueRxFrame65To127 parent)
        {
		    return parent.Value;
        }

        public override void SetValue(BeltaraAttributeValueRxFrame65To127 parent, ulong value)
        {
		    parent.Value=value;
        }

        /// <summary>
        /// Mirrors HasValue, which needs the parent's widthCache below 128: a widthCache of 127
        /// gives true and 128 gives false.
        /// </summary>
        public override bool GetHasValue(BeltaraAttributeValueRxFrame65To127 parent)
        {
		    return parent.HasValue;
        }		    
    }
}
