/*
 * Describes OltRuleActionSetUnicastLink to the message framework under the Classification
 * category, with a display name, a description and descriptors for its two fields.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class OltRuleActionSetUnicastLinkDescriptor : StructureDescriptor<OltRuleActionSetUnicastLink>
	{
		public OltRuleActionSetUnicastLinkDescriptor()
            : base( "OltRuleActionSetUnicastLink",
					"OLT Rule Action Set Unicast Link",
					"OLT rule action for 'SetUnicastLink'",
					Categories.Classification,
					null)
		{ }

		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
		{
            // Same order as Pack writes them: DestinationID, then LinkOffset, two bytes each.
            return new IFieldDescriptor[] {
				new OltRuleActionSetUnicastLink_DestinationIDFieldDescriptor(),
				new OltRuleActionSetUnicastLink_LinkOffsetFieldDescriptor()};
		}
	}
}
