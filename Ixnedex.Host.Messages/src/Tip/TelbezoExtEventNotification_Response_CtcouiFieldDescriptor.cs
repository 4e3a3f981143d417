/*
 * Connects the Ctcoui field of the alarm notification message to the generic field-descriptor
 * framework, reading and writing it only through the message's public property.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using Utilities;
    using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages.Tip.Structures;
	using Ixnedex.Host.Messages.Tip;
	using Oui = Ixnedex.Host.Messages.Tip.Structures.Oui;

	/// <summary>
	/// Exposes Ctcoui for generic editing. A null value throws through the property setter.
	/// </summary>
	internal class TelbezoExtEventNotification_Response_CtcouiFieldDescriptor: FieldDescriptor<Oui, TelbezoExtEventNotificationMessage>
	{
		/// <summary>
		/// The first string matches the name the Ctcoui setter raises in PropertyChanged.
		/// </summary>
		public TelbezoExtEventNotification_Response_CtcouiFieldDescriptor() : base("Ctcoui", "TelbezoOui", "Telbezo Oui")
		{}

		public override Oui GetValue(TelbezoExtEventNotificationMessage parent)
		{
			return parent.Ctcoui;
		}

		public override void SetValue(TelbezoExtEventNotificationMessage parent, Oui value)
		{
			// Assigning the same instance again raises no change event.
			parent.Ctcoui = value;
		}
	}
}
