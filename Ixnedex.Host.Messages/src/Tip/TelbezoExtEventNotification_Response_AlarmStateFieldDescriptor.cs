/*
 * Exposes the notification's one-byte AlarmState, which is read and written just before the Info
 * bytes.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using Utilities;
    using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages.Tip.Structures;
	using Ixnedex.Host.Messages.Tip;

	internal class TelbezoExtEventNotification_Response_AlarmStateFieldDescriptor: FieldDescriptor<byte, TelbezoExtEventNotificationMessage>
	{
		public TelbezoExtEventNotification_Response_AlarmStateFieldDescriptor() : base("AlarmState", "Alarm State", "Alarm State")
		{}

		public override byte GetValue(TelbezoExtEventNotificationMessage parent)
		{
			return parent.AlarmState;
		}

		/// <summary>
		/// Any byte value is accepted; the setter raises PropertyChanged only when the value
		/// changes.
		/// </summary>
		public override void SetValue(TelbezoExtEventNotificationMessage parent, byte value)
		{
			parent.AlarmState = value;
		}
	}
}
