using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// This is the descriptor class for the OltRuleActionSetMulticastLink_McastLinkOffset field.
	/// </summary>
	internal class OltRuleActionSetMulticastLink_McastLinkOffsetFieldDescriptor : FieldDescriptor<ushort, OltRuleActionSetMulticastLink>
	{
		/// <summary>
		/// Initialize a new instance.
		/// </summary>
		public OltRuleActionSetMulticastLink_McastLinkOffsetFieldDescriptor() : base("McastLinkOffset", @"Mcast Link Offset", @"Offset to the multicast link within the domain")
		{}

		/// <summary>
		/// Gets the specified value from the indicated parent.
		/// </summary>
		/// <param name="parent">The parent.</param>
		public override ushort GetValue(OltRuleActionSetMulticastLink parent)
		{
			// Reads the offset straight from the action.
			return parent.McastLinkOffset;
		}

		/// <summary>
		/// Sets the specified value on the indicated parent.
		/// </summary>
		/// <param name="parent">The parent.</param>
		public override void SetValue(OltRuleActionSetMulticastLink parent, ushort value)
		{
			// Goes through the property, so a change raises PropertyChanged.
			parent.McastLinkOffset = value;
		}
	}
}
