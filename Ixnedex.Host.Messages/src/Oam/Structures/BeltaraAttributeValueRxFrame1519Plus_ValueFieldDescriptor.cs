/*
 * Exposes the ulong Value of a BeltaraAttributeValueRxFrame1519Plus as the single field its
 * structure descriptor lists, forwarding each call to the parent.
 */
namespace Ixnedex.Host.Messages.Oam.Structures {
    using Utilities;

    internal class BeltaraAttributeValueRxFrame1519Plus_ValueFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<ulong, BeltaraAttributeValueRxFrame1519Plus>{
            public BeltaraAttributeValueRxFrame1519Plus_ValueFieldDescriptor()
            : base("Value", "Value", "")
        {
        }

        public override ulong GetValue(BeltaraAttributeValueRxFrame1519Plus parent)
        {
		    return parent.Value;
        }

        public override void SetValue(BeltaraAttributeValueRxFrame1519Plus parent, ulong value)
        {
		    parent.Value=value;
        }

        /// <summary>
        /// False when the parent's widthCache is 128 or more, and then Pack and unpack skip the
        /// 8-byte value.
        /// </summary>
        public override bool GetHasValue(BeltaraAttributeValueRxFrame1519Plus parent)
        {
		    return parent.HasValue;
        }		    
    }
}
