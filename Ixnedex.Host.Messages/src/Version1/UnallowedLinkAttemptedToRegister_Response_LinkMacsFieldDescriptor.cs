using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Field descriptor for LinkMacs
	/// </summary>
	internal class UnallowedLinkAttemptedToRegister_Response_LinkMacsFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<Ixnedex.Host.MessageFramework.BoundedList<Utilities.MacAddress>, UnallowedLinkAttemptedToRegisterMessage>
	{
		/// <summary>
		/// Create a new instance of the descriptor
		/// </summary>
		public UnallowedLinkAttemptedToRegister_Response_LinkMacsFieldDescriptor()
			: base("LinkMacs", "Link Macs", "Link MAC addresses")
		{
		}

		/// <summary>
		/// Get the list info object that goes with this list field, null if this is not a list field
		/// </summary>
		public override IListFieldInfo GetListInfo()
		{
			// A new info object is returned on each call.
			return new ListFieldInfo<Utilities.MacAddress>();
		}

		/// <summary>
		/// Get the value of LinkMacs for the specified UnallowedLinkAttemptedToRegister message
		/// </summary>
		public override Ixnedex.Host.MessageFramework.BoundedList<Utilities.MacAddress> GetValue(UnallowedLinkAttemptedToRegisterMessage parent)
		{
			return parent.LinkMacs;
		}

		/// <summary>
		/// Set the value of LinkMacs for the specified UnallowedLinkAttemptedToRegister message
		/// </summary>
		public override void SetValue(UnallowedLinkAttemptedToRegisterMessage parent, Ixnedex.Host.MessageFramework.BoundedList<Utilities.MacAddress> value)
		{
			// This replaces the whole list through the message's LinkMacs setter.
			parent.LinkMacs = value;
		}
	}
}
