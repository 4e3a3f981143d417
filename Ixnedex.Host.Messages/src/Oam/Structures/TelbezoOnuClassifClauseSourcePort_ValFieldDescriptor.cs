/*
 * Field descriptor giving the framework access to the clause's 16-bit Val. SetValue goes through
 * the property setter, so writing the current value again raises no PropertyChanged.
 */
using System.ComponentModel.Design;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoOnuClassifClauseSourcePort_ValFieldDescriptor : FieldDescriptor<ushort, TelbezoOnuClassifClauseSourcePort>
    {
        public TelbezoOnuClassifClauseSourcePort_ValFieldDescriptor()
            : base("Val", "Val", "The value to match")
        {
        }

        public override ushort GetValue(TelbezoOnuClassifClauseSourcePort parent)
        {
            return parent.Val;
        }

        public override void SetValue(TelbezoOnuClassifClauseSourcePort parent, ushort value)
        {
            parent.Val = value;
        }
    }
}
