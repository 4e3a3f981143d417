/*
 * Exposes the Reserved byte list of a TelbezoOnuClassifClauseVlanId to the message framework,
 * reading and writing it directly through the parent's Reserved property.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages;
    using Ixnedex.Host.Messages.Tip;

    /// <summary>
    /// Describes the fixed 4-byte reserved area of the VLAN clause.
    /// </summary>
    internal class TelbezoOnuClassifClauseVlanId_ReservedFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoOnuClassifClauseVlanId>
    {
        public TelbezoOnuClassifClauseVlanId_ReservedFieldDescriptor() : base("Reserved", "Reserved", "Reserved bytes (set to 0)")
        {
        }

        public override FieldOptions Options
        {
            // HasFieldRange is set for this field.
            get { return FieldOptions.HasFieldRange; }
        }
        /// <summary>
        /// Both bounds are 4, so the list info fixes the field at exactly four bytes.
        /// </summary>
        public override IListFieldInfo GetListInfo() { return new ListFieldInfo<byte>(4, 4); }
        public override BoundedList<byte> GetValue(TelbezoOnuClassifClauseVlanId parent)
        {
            return parent.Reserved;
        }

        /// <summary>
        /// The given list is stored on the parent as passed, with no length check in this method.
        /// </summary>
        public override void SetValue(TelbezoOnuClassifClauseVlanId parent, BoundedList<byte> value)
        {
            parent.Reserved = value;
        }
    }

}
