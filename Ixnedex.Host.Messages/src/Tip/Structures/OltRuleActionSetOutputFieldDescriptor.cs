/*
 * Describes OltRuleActionSetOutputField to the message framework under the Classification
 * category, with a display name, a description and one field descriptor for its OperandAndValue
 * property.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class OltRuleActionSetOutputFieldDescriptor : StructureDescriptor<OltRuleActionSetOutputField>
	{
		public OltRuleActionSetOutputFieldDescriptor()
            : base( "OltRuleActionSetOutputField",
					"OLT Rule Action Set Output Field",
					"OLT rule action for 'SetOutputField'",
					Categories.Classification,
					null)
		{ }

		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
		{
            // A new array is built on each call; the Action classifier is not listed.
            return new IFieldDescriptor[] {
				new OltRuleActionSetOutputField_OperandAndValueFieldDescriptor()};
		}
	}
}
