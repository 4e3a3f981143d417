/*
 * Provides typed access to the ulong Value of a BeltaraAttributeValueStdMacOctetsTxOk for the
 * framework, as the only field its structure descriptor returns.
 */
namespace Ixnedex.Host.Messages.Oam.Structures {
    using Utilities;

    internal class BeltaraAttributeValueStdMacOctetsTxOk_ValueFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<ulong, BeltaraAttributeValueStdMacOctetsTxOk>{
            public BeltaraAttributeValueStdMacOctetsTxOk_ValueFieldDescriptor()
            : base("Value", "Value", "")
        {
        }

        public override ulong GetValue(BeltaraAttributeValueStdMacOctetsTxOk parent)
        {
		    return parent.Value;
        }

        public override void SetValue(BeltaraAttributeValueStdMacOctetsTxOk parent, ulong value)
        {
		    parent.Value=value;
        }

        /// <summary>
        /// Reports the parent's HasValue, which is true only while widthCache is under 128 and also
        /// decides whether the 8 bytes are packed or read.
        /// </summary>
        public override bool GetHasValue(BeltaraAttributeValueStdMacOctetsTxOk parent)
        {
		    return parent.HasValue;
        }		    
    }
}
