/*
 * Field descriptor for the clause's Reserved bytes, flagged for hexadecimal display. GetListInfo
 * reports 4, 4, the same arguments the clause uses to build its list. SetValue goes through the
 * setter, which throws for a list whose MinimumEntries or MaximumEntries differ.
 */
using System.ComponentModel.Design;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoOnuClassifClauseSourcePort_ReservedFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoOnuClassifClauseSourcePort>
    {
        public TelbezoOnuClassifClauseSourcePort_ReservedFieldDescriptor()
            : base("Reserved", "Reserved", "Reserved bytes (set to 0)")
        {
        }

        public override FieldOptions Options
        {
            get
            {
                return FieldOptions.Hexadecimal;
            }
        }

        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(4, 4);
        }

        public override BoundedList<byte> GetValue(TelbezoOnuClassifClauseSourcePort parent)
        {
            return parent.Reserved;
        }

        public override void SetValue(TelbezoOnuClassifClauseSourcePort parent, BoundedList<byte> value)
        {
            parent.Reserved = value;
        }
    }
}
