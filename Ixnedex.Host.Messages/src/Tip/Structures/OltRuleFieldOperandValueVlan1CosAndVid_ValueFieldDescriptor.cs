using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// This is the descriptor class for the OltRuleFieldOperandValueVlan1CosAndVid_Value field.
	/// </summary>
	internal class OltRuleFieldOperandValueVlan1CosAndVid_ValueFieldDescriptor : FieldDescriptor<ushort, OltRuleFieldOperandValueVlan1CosAndVid>
	{
		/// <summary>
		/// Initialize a new instance.
		/// </summary>
		public OltRuleFieldOperandValueVlan1CosAndVid_ValueFieldDescriptor() : base("Value", @"Value", @"The value to modify the CoS/VID field with")
		{}

		/// <summary>
		/// Gets the specified value from the indicated parent.
		/// </summary>
		/// <param name="parent">The parent.</param>
		public override ushort GetValue(OltRuleFieldOperandValueVlan1CosAndVid parent)
		{
			// Reads the combined CoS and VID value.
			return parent.Value;
		}

		/// <summary>
		/// Sets the specified value on the indicated parent.
		/// </summary>
		/// <param name="parent">The parent.</param>
		public override void SetValue(OltRuleFieldOperandValueVlan1CosAndVid parent, ushort value)
		{
			// Goes through the property, so a change raises PropertyChanged.
			parent.Value = value;
		}
	}
}
