/*
 * Exposes the clause's Op property as a framework field, reading and writing it directly on the
 * given parent.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages;
    using Ixnedex.Host.Messages.Tip;

    internal class TelbezoOnuClassifClauseVlanId_OpFieldDescriptor : FieldDescriptor<TelbezoOnuClassifOperator, TelbezoOnuClassifClauseVlanId>
    {
        public TelbezoOnuClassifClauseVlanId_OpFieldDescriptor() : base("Op", "Op", "The operation to perform if matched")
        {
        }

        public override TelbezoOnuClassifOperator GetValue(TelbezoOnuClassifClauseVlanId parent)
        {
            return parent.Op;
        }

        public override void SetValue(TelbezoOnuClassifClauseVlanId parent, TelbezoOnuClassifOperator value)
        {
            // Goes through the Op setter, so an unchanged value raises no PropertyChanged event.
            parent.Op = value;
        }
    }

}
