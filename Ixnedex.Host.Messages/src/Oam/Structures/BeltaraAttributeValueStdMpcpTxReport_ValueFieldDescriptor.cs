/*
 * Exposes the ulong Value of a BeltaraAttributeValueStdMpcpTxReport to the framework as a field
 * named "Value".
 */
namespace Ixnedex.Host.Messages.Oam.Structures {
    using Utilities;

    internal class BeltaraAttributeValueStdMpcpTxReport_ValueFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<ulong, BeltaraAttributeValueStdMpcpTxReport>{
            public BeltaraAttributeValueStdMpcpTxReport_ValueFieldDescriptor()
            : base("Value", "Value", "")
        {
        }

        /// <summary>
        /// Each override only forwards to the parent's matching property, Value for get and set and
        /// HasValue for presence, so their behaviour is whatever those properties do.
        /// </summary>
        public override ulong GetValue(BeltaraAttributeValueStdMpcpTxReport parent)
        {		    
		    return parent.Value;
        }

        public override void SetValue(BeltaraAttributeValueStdMpcpTxReport parent, ulong value)
        {
		    parent.Value=value;
        }

        public override bool GetHasValue(BeltaraAttributeValueStdMpcpTxReport parent)
        {
		    return parent.HasValue;
        }		    
    }
}
