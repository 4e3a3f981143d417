/*
 * Exposes the notification's MacAddress, the first six bytes of the message, as a field named Mac.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using Utilities;
    using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages.Tip.Structures;
	using Ixnedex.Host.Messages.Tip;

	internal class TelbezoExtEventNotification_Response_MacFieldDescriptor: FieldDescriptor<MacAddress, TelbezoExtEventNotificationMessage>
	{
		public TelbezoExtEventNotification_Response_MacFieldDescriptor() : base("Mac", "Mac", "MAC Address")
		{}

		public override MacAddress GetValue(TelbezoExtEventNotificationMessage parent)
		{
			return parent.Mac;
		}

		/// <summary>
		/// The Mac setter throws ArgumentNullException for null and returns early when the value ==
		/// the current one.
		/// </summary>
		public override void SetValue(TelbezoExtEventNotificationMessage parent, MacAddress value)
		{
			parent.Mac = value;
		}
	}
}
