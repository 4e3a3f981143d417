/*
 * Exposes the notification's InstanceNum as a UInt32 field.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using Utilities;
    using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages.Tip.Structures;
	using Ixnedex.Host.Messages.Tip;

	internal class TelbezoExtEventNotification_Response_InstanceNumFieldDescriptor: FieldDescriptor<UInt32, TelbezoExtEventNotificationMessage>
	{
		public TelbezoExtEventNotification_Response_InstanceNumFieldDescriptor() : base("InstanceNum", "Instance Num", "Instance Number")
		{}

		public override UInt32 GetValue(TelbezoExtEventNotificationMessage parent)
		{
			return parent.InstanceNum;
		}

		/// <summary>
		/// Pack writes this value as four bytes after the two-byte ObjectType. The setter raises
		/// PropertyChanged only when the value changes.
		/// </summary>
		public override void SetValue(TelbezoExtEventNotificationMessage parent, UInt32 value)
		{
			parent.InstanceNum = value;
		}
	}
}
