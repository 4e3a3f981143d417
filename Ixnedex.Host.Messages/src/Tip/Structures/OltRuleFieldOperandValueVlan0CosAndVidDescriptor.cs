/*
 * Describes OltRuleFieldOperandValueVlan0CosAndVid to the message framework under the
 * Classification category, with a display name, a description and its field descriptors.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class OltRuleFieldOperandValueVlan0CosAndVidDescriptor : StructureDescriptor<OltRuleFieldOperandValueVlan0CosAndVid>
	{
		public OltRuleFieldOperandValueVlan0CosAndVidDescriptor()
            : base( "OltRuleFieldOperandValueVlan0CosAndVid",
					"OLT Rule Field Operand Value Vlan0 Cos And Vid",
					"A value to operate on the 'Vlan0CosAndVid' operand type",
					Categories.Classification,
					null)
		{ }

		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
		{
            // Value is the only field listed; the Operand classifier is fixed by the structure
            // itself and its setter throws on any other operand.
            return new IFieldDescriptor[] {
				new OltRuleFieldOperandValueVlan0CosAndVid_ValueFieldDescriptor()};
		}
	}
}
