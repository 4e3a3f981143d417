/*
 * Lets the message framework read and write LinkOffset on an OltRuleActionSetUnicastLink by name;
 * setting goes through the property, so PropertyChanged fires only when the value changes.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class OltRuleActionSetUnicastLink_LinkOffsetFieldDescriptor : FieldDescriptor<System.UInt16, OltRuleActionSetUnicastLink>
	{
		public OltRuleActionSetUnicastLink_LinkOffsetFieldDescriptor()
			: base("LinkOffset", "Link Offset", "Offset to the link within the destination")
		{ }

		public override System.UInt16 GetValue(OltRuleActionSetUnicastLink parent)
		{ return parent.LinkOffset; }

		public override void SetValue(OltRuleActionSetUnicastLink parent, System.UInt16 value)
		{ parent.LinkOffset = value; }
	}
}
