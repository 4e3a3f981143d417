/*
 * Connects the ulong Value of a BeltaraAttributeValueStdMpcpRxRegister to the framework's field
 * model; its structure descriptor lists this as the sole field, and each member forwards to the
 * parent.
 */
namespace Ixnedex.Host.Messages.Oam.Structures {
    using Utilities;

    internal class BeltaraAttributeValueStdMpcpRxRegister_ValueFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<ulong, BeltaraAttributeValueStdMpcpRxRegister>{
            public BeltaraAttributeValueStdMpcpRxRegister_ValueFieldDescriptor()
            : base("Value", "Value", "")
        {
        }

        public override ulong GetValue(BeltaraAttributeValueStdMpcpRxRegister parent)
        {		    
		    return parent.Value;
        }

        /// <summary>
        /// Setting the current value again is a no-op in the parent's setter.
        /// </summary>
        public override void SetValue(BeltaraAttributeValueStdMpcpRxRegister parent, ulong value)
        {
		    parent.Value=value;
        }

        public override bool GetHasValue(BeltaraAttributeValueStdMpcpRxRegister parent)
        {
		    return parent.HasValue;
        }		    
    }
}
