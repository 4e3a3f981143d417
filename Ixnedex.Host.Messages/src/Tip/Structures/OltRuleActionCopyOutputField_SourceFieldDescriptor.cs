using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// This is the descriptor class for the OltRuleActionCopyOutputField_Source field.
	/// </summary>
	internal class OltRuleActionCopyOutputField_SourceFieldDescriptor : FieldDescriptor<OltFieldSelect, OltRuleActionCopyOutputField>
	{
		/// <summary>
		/// Initialize a new instance.
		/// </summary>
		public OltRuleActionCopyOutputField_SourceFieldDescriptor() : base("Source", @"Source", @"Source field for the copy")
		{}

		/// <summary>
		/// Gets the specified value from the indicated parent.
		/// </summary>
		/// <param name="parent">The parent.</param>
		public override OltFieldSelect GetValue(OltRuleActionCopyOutputField parent)
		{
			// Reads the copy source straight from the action.
			return parent.Source;
		}

		/// <summary>
		/// Sets the specified value on the indicated parent.
		/// </summary>
		/// <param name="parent">The parent.</param>
		public override void SetValue(OltRuleActionCopyOutputField parent, OltFieldSelect value)
		{
			// Goes through the property, so a change raises PropertyChanged.
			parent.Source = value;
		}
	}
}
