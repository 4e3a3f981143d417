/*
 * Exposes the notification's AlarmId as a TelbezoOnuAlarmID field. On the wire it is the two bytes
 * written as UInt16 after InstanceNum.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using Utilities;
    using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages.Tip.Structures;
	using Ixnedex.Host.Messages.Tip;

	internal class TelbezoExtEventNotification_Response_AlarmIdFieldDescriptor: FieldDescriptor<TelbezoOnuAlarmID, TelbezoExtEventNotificationMessage>
	{
		public TelbezoExtEventNotification_Response_AlarmIdFieldDescriptor() : base("AlarmId", "Alarm Id", "Alarm ID")
		{}

		public override TelbezoOnuAlarmID GetValue(TelbezoExtEventNotificationMessage parent)
		{
			return parent.AlarmId;
		}

		/// <summary>
		/// Goes through the AlarmId setter, which raises PropertyChanged only when the value
		/// changes.
		/// </summary>
		public override void SetValue(TelbezoExtEventNotificationMessage parent, TelbezoOnuAlarmID value)
		{
			parent.AlarmId = value;
		}
	}
}
