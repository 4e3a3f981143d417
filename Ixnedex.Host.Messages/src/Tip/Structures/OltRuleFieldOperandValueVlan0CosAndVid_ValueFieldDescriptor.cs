/*
 * Lets the message framework read and write the 16-bit Value of an
 * OltRuleFieldOperandValueVlan0CosAndVid; the property raises PropertyChanged only when the new
 * value differs.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class OltRuleFieldOperandValueVlan0CosAndVid_ValueFieldDescriptor : FieldDescriptor<System.UInt16, OltRuleFieldOperandValueVlan0CosAndVid>
	{
		public OltRuleFieldOperandValueVlan0CosAndVid_ValueFieldDescriptor()
			: base("Value", "Value", "The value to modify the CoS/VID field with")
		{ }

		public override System.UInt16 GetValue(OltRuleFieldOperandValueVlan0CosAndVid parent)
		{ return parent.Value; }

		public override void SetValue(OltRuleFieldOperandValueVlan0CosAndVid parent, System.UInt16 value)
		{ parent.Value = value; }
	}
}
