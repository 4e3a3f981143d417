using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// This is the descriptor class for the OltRuleActionCopyOutputField_Operand field.
	/// </summary>
	internal class OltRuleActionCopyOutputField_OperandFieldDescriptor : FieldDescriptor<OltRuleFieldOperand, OltRuleActionCopyOutputField>
	{
		/// <summary>
		/// Initialize a new instance.
		/// </summary>
		public OltRuleActionCopyOutputField_OperandFieldDescriptor() : base("Operand", @"Operand", @"The operand/field to affect with the rule")
		{}

		/// <summary>
		/// Gets the specified value from the indicated parent.
		/// </summary>
		/// <param name="parent">The parent.</param>
		public override OltRuleFieldOperand GetValue(OltRuleActionCopyOutputField parent)
		{
			// Reads the operand straight from the action.
			return parent.Operand;
		}

		/// <summary>
		/// Sets the specified value on the indicated parent.
		/// </summary>
		/// <param name="parent">The parent.</param>
		public override void SetValue(OltRuleActionCopyOutputField parent, OltRuleFieldOperand value)
		{
			// Goes through the property, so a change raises PropertyChanged.
			parent.Operand = value;
		}
	}
}
