/*
 * Exposes the notification's trailing Info bytes to the framework as a byte list field.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using Utilities;
    using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages.Tip.Structures;
	using Ixnedex.Host.Messages.Tip;

	internal class TelbezoExtEventNotification_Response_InfoFieldDescriptor: FieldDescriptor<BoundedList<byte>, TelbezoExtEventNotificationMessage>
	{
		public TelbezoExtEventNotification_Response_InfoFieldDescriptor() : base("Info", "Info", "Info")
		{}

		/// <summary>
		/// No bounds are passed here. Unpack takes Info from every byte left in the stream, so its
		/// length is the body length minus the 20 fixed bytes; for example, a 25-byte body gives 5
		/// Info bytes.
		/// </summary>
		public override IListFieldInfo GetListInfo()
		{
			return new ListFieldInfo<byte>(null, null, null, null);
		}

		public override BoundedList<byte> GetValue(TelbezoExtEventNotificationMessage parent)
		{
			return parent.Info;
		}

		/// <summary>
		/// The Info setter throws ArgumentNullException on null and ArgumentException when the new
		/// list's minimum or maximum entries differ from the current list's.
		/// </summary>
		public override void SetValue(TelbezoExtEventNotificationMessage parent, BoundedList<byte> value)
		{
			parent.Info = value;
		}
	}
}
