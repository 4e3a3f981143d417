/*
 * Exposes a rule clause's FieldSelect to the field framework as an OltFieldSelect value, read and
 * written through the clause's property.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

 namespace Ixnedex.Host.Messages.Tip.Structures
{

    internal class OltRuleClause_FieldSelectFieldDescriptor : FieldDescriptor<OltFieldSelect, OltRuleClause>
    {
		public OltRuleClause_FieldSelectFieldDescriptor() : base("FieldSelect", "Field Select", "OLT field selector")
		{
		}


		public override OltFieldSelect GetValue(OltRuleClause parent)
		{
			return parent.FieldSelect;
		}

		public override void SetValue(OltRuleClause parent, OltFieldSelect value)
		{
			parent.FieldSelect = value;
		}


    }
}
