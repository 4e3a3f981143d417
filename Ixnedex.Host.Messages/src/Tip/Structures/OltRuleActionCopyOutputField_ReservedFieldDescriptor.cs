using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// This is the descriptor class for the OltRuleActionCopyOutputField_Reserved field.
	/// </summary>
	internal class OltRuleActionCopyOutputField_ReservedFieldDescriptor : FieldDescriptor<byte, OltRuleActionCopyOutputField>
	{
		/// <summary>
		/// Initialize a new instance.
		/// </summary>
		public OltRuleActionCopyOutputField_ReservedFieldDescriptor() : base("Reserved", @"Reserved", @"Reserved -- set to 0")
		{}

		/// <summary>
		/// Gets the specified value from the indicated parent.
		/// </summary>
		/// <param name="parent">The parent.</param>
		public override byte GetValue(OltRuleActionCopyOutputField parent)
		{
			// Reads the reserved byte, which the display text says to keep at 0.
			return parent.Reserved;
		}

		/// <summary>
		/// Sets the specified value on the indicated parent.
		/// </summary>
		/// <param name="parent">The parent.</param>
		public override void SetValue(OltRuleActionCopyOutputField parent, byte value)
		{
			// No check is made here, so a nonzero value is stored and packed.
			parent.Reserved = value;
		}
	}
}
