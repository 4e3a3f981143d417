/*
 * Exposes the notification's ObjectType as a TelbezoOnuObjectType field. Pack writes it as UInt16
 * right after the three-byte Ctcoui, and Unpack casts the UInt16 it reads back to the enum.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using Utilities;
    using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages.Tip.Structures;
	using Ixnedex.Host.Messages.Tip;

	internal class TelbezoExtEventNotification_Response_ObjectTypeFieldDescriptor: FieldDescriptor<TelbezoOnuObjectType, TelbezoExtEventNotificationMessage>
	{
		public TelbezoExtEventNotification_Response_ObjectTypeFieldDescriptor() : base("ObjectType", "Object Type", "Telbezo ONU Object Type")
		{}

		public override TelbezoOnuObjectType GetValue(TelbezoExtEventNotificationMessage parent)
		{
			return parent.ObjectType;
		}

		/// <summary>
		/// No check is made that the value is a defined enum member; an unchanged value raises no
		/// PropertyChanged.
		/// </summary>
		public override void SetValue(TelbezoExtEventNotificationMessage parent, TelbezoOnuObjectType value)
		{
			parent.ObjectType = value;
		}
	}
}
