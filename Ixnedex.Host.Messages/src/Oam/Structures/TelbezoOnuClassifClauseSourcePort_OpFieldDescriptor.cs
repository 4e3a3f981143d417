/*
 * Field descriptor giving the framework read and write access to the clause's Op operator.
 * SetValue goes through the property setter, so writing the current operator again raises no
 * PropertyChanged.
 */
using System.ComponentModel.Design;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoOnuClassifClauseSourcePort_OpFieldDescriptor : FieldDescriptor<TelbezoOnuClassifOperator, TelbezoOnuClassifClauseSourcePort>
    {
        public TelbezoOnuClassifClauseSourcePort_OpFieldDescriptor()
            : base("Op", "Op", "The operation to perform if matched")
        {
        }

        public override TelbezoOnuClassifOperator GetValue(TelbezoOnuClassifClauseSourcePort parent)
        {
            return parent.Op;
        }

        public override void SetValue(TelbezoOnuClassifClauseSourcePort parent, TelbezoOnuClassifOperator value)
        {
            parent.Op = value;
        }
    }
}
