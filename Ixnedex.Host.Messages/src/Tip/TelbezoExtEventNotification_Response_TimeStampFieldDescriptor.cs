/*
 * Exposes the notification's TimeStamp as a UInt16 field, the two bytes between AlarmId and
 * AlarmState on the wire.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using Utilities;
    using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages.Tip.Structures;
	using Ixnedex.Host.Messages.Tip;

	internal class TelbezoExtEventNotification_Response_TimeStampFieldDescriptor: FieldDescriptor<UInt16, TelbezoExtEventNotificationMessage>
	{
		public TelbezoExtEventNotification_Response_TimeStampFieldDescriptor() : base("TimeStamp", "Time Stamp", "Time Stamp")
		{}

		public override UInt16 GetValue(TelbezoExtEventNotificationMessage parent)
		{
			return parent.TimeStamp;
		}

		/// <summary>
		/// Setting an equal value returns early in the setter, so no PropertyChanged is raised.
		/// </summary>
		public override void SetValue(TelbezoExtEventNotificationMessage parent, UInt16 value)
		{
			parent.TimeStamp = value;
		}
	}
}
