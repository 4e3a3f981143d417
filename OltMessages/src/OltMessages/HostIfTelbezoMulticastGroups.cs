/*
 * Two multicast-group messages with the same body that differ only in addressing:
 * HostIfTelbezoMulticastGroupsNi names the ONU by MAC address, and the other names it by port
 * label. Each can become a Get, Add or delete. No constructor sets a type, so a SetTo method must
 * be called before use. Deletion is sent with MessageTypes.Clear, while adding uses
 * MessageTypes.Add.
 */
namespace OltMessages
{
	using AutoPacker;
	using Utilities;

	public class HostIfTelbezoMulticastGroupsNi : AutoPackMessage, IDeleteMessage, IAddMessage, IGetMessage
	{
		[MessageField(PackAttributes.None)]
		public MacAddress onuMac = MacAddress.Default;

		[MessageField((PackAttributes)24)]
		public TelbezoMcastHostLabel addDelType;

		/// <summary>
		/// Flagged ArrayLength and has no separate count field, unlike the counted arrays in other
		/// messages. The default is an empty array.
		/// </summary>
		[MessageField(PackAttributes.ArrayLength | PackAttributes.ManagementByte)]
		public HostTelbezoMcastGroupBase[] groups = new HostTelbezoMcastGroupBase[0];

		public void SetToDeleteMessage()
		{
			SetType(AutoPacker.MessageTypes.Clear, MessageIds.TelbezoDeleteMulticastGroupsNi);
		}

		public void SetToAddMessage()
		{
			SetType(AutoPacker.MessageTypes.Add, MessageIds.TelbezoAddMulticastGroupsNi);
		}
		public void SetToGetMessage()
		{
			SetType(AutoPacker.MessageTypes.Get, MessageIds.TelbezoGetMulticastGroupsNi);
		}

	}

	public class HostIfTelbezoMulticastGroups : AutoPackMessage, IDeleteMessage, IAddMessage, IGetMessage
	{
		[MessageField(PackAttributes.None)]
		public TelbezoPortLabelBase onuPort;

		[MessageField((PackAttributes)24)]
		public TelbezoMcastHostLabel addDelType;

		[MessageField(PackAttributes.ArrayLength | PackAttributes.ManagementByte)]
		public HostTelbezoMcastGroupBase[] groups = new HostTelbezoMcastGroupBase[0];

		public void SetToDeleteMessage()
		{
			SetType(AutoPacker.MessageTypes.Clear, MessageIds.TelbezoDeleteMulticastGroups);
		}
		public void SetToAddMessage()
		{
			SetType(AutoPacker.MessageTypes.Add, MessageIds.TelbezoAddMulticastGroups);
		}
		public void SetToGetMessage()
		{
			SetType(AutoPacker.MessageTypes.Get, MessageIds.TelbezoGetMulticastGroups);
		}
	}
}
