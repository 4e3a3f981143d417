/*
 * Exposes a rule clause's 64-bit LookupValue to the field framework, asking for hex-only display
 * and reading and writing it through the clause's property.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

 namespace Ixnedex.Host.Messages.Tip.Structures
{

    internal class OltRuleClause_LookupValueFieldDescriptor : FieldDescriptor<ulong, OltRuleClause>
    {
		public OltRuleClause_LookupValueFieldDescriptor() : base("LookupValue", "Lookup Value", "OLT lookup value to match")
		{
		}

		/// <summary>
		/// With HexOnly, the 64-bit value is shown in hex only, with no decimal form.
		/// </summary>
		public override FieldDisplayMode DisplayMode
		{
			get	{ return FieldDisplayMode.HexOnly; }
		}


		public override ulong GetValue(OltRuleClause parent)
		{
			return parent.LookupValue;
		}

		public override void SetValue(OltRuleClause parent, ulong value)
		{
			parent.LookupValue = value;
		}


    }
}
