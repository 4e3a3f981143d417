/*
 * Exposes a rule clause's match operator as an OltRuleOp field backed by the clause's Op property.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

 namespace Ixnedex.Host.Messages.Tip.Structures
{

    internal class OltRuleClause_OpFieldDescriptor : FieldDescriptor<OltRuleOp, OltRuleClause>
    {
		public OltRuleClause_OpFieldDescriptor() : base("Op", "Op", "Operator to use")
		{
		}


		public override OltRuleOp GetValue(OltRuleClause parent)
		{
			return parent.Op;
		}

		public override void SetValue(OltRuleClause parent, OltRuleOp value)
		{
			parent.Op = value;
		}


    }
}
