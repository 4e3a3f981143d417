/*
 * Lets the message framework read and write DestinationID on an OltRuleActionSetUnicastLink by
 * name; setting goes through the property, so PropertyChanged fires only when the value changes.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class OltRuleActionSetUnicastLink_DestinationIDFieldDescriptor : FieldDescriptor<System.UInt16, OltRuleActionSetUnicastLink>
	{
		public OltRuleActionSetUnicastLink_DestinationIDFieldDescriptor()
			: base("DestinationID", "Destination I D", "Destination ID on which to set the link")
		{ }

		public override System.UInt16 GetValue(OltRuleActionSetUnicastLink parent)
		{ return parent.DestinationID; }

		public override void SetValue(OltRuleActionSetUnicastLink parent, System.UInt16 value)
		{ parent.DestinationID = value; }
	}
}
