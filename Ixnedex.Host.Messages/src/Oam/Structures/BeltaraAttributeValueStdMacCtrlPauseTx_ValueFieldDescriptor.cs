/*
 * Forwards reads, writes and presence checks on the ulong Value of a
 * BeltaraAttributeValueStdMacCtrlPauseTx to that structure, which lists this descriptor as its
 * only field.
 */
namespace Ixnedex.Host.Messages.Oam.Structures {
    using Utilities;

    internal class BeltaraAttributeValueStdMacCtrlPauseTx_ValueFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<ulong, BeltaraAttributeValueStdMacCtrlPauseTx>{
            public BeltaraAttributeValueStdMacCtrlPauseTx_ValueFieldDescriptor()
            : base("Value", "Value", "")
        {
        }

        public override ulong GetValue(BeltaraAttributeValueStdMacCtrlPauseTx parent)
        {
		    return parent.Value;
        }

        /// <summary>
        /// A changed value raises PropertyChanged for "Value" on the parent, and an unchanged one
        /// is dropped by the setter.
        /// </summary>
        public override void SetValue(BeltaraAttributeValueStdMacCtrlPauseTx parent, ulong value)
        {
		    parent.Value=value;
        }

        public override bool GetHasValue(BeltaraAttributeValueStdMacCtrlPauseTx parent)
        {
		    return parent.HasValue;
        }		    
    }
}
