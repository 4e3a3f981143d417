using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// This is the descriptor class for the OltRuleActionSetMulticastLink_DomainID field.
	/// </summary>
	internal class OltRuleActionSetMulticastLink_DomainIDFieldDescriptor : FieldDescriptor<ushort, OltRuleActionSetMulticastLink>
	{
		/// <summary>
		/// Initialize a new instance.
		/// </summary>
		public OltRuleActionSetMulticastLink_DomainIDFieldDescriptor() : base("DomainID", @"Domain I D", @"Domain ID on which to set the multicast link")
		{}

		/// <summary>
		/// Gets the specified value from the indicated parent.
		/// </summary>
		/// <param name="parent">The parent.</param>
		public override ushort GetValue(OltRuleActionSetMulticastLink parent)
		{
			// Reads the domain ID straight from the action.
			return parent.DomainID;
		}

		/// <summary>
		/// Sets the specified value on the indicated parent.
		/// </summary>
		/// <param name="parent">The parent.</param>
		public override void SetValue(OltRuleActionSetMulticastLink parent, ushort value)
		{
			// Goes through the property, so a change raises PropertyChanged.
			parent.DomainID = value;
		}
	}
}
