/*
 * Exposes the clause's 16-bit Val as a framework field by reading and assigning the parent's
 * property.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages;
    using Ixnedex.Host.Messages.Tip;

    internal class TelbezoOnuClassifClauseVlanId_ValFieldDescriptor : FieldDescriptor<ushort, TelbezoOnuClassifClauseVlanId>
    {
        public TelbezoOnuClassifClauseVlanId_ValFieldDescriptor() : base("Val", "Val", "The value to match")
        {
        }

        public override ushort GetValue(TelbezoOnuClassifClauseVlanId parent)
        {
            return parent.Val;
        }

        public override void SetValue(TelbezoOnuClassifClauseVlanId parent, ushort value)
        {
            // The Val setter skips notification when the value is already equal.
            parent.Val = value;
        }
    }

}
