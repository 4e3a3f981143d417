/*
 * Two Clear messages for multicast groups that differ only in how the target is named: one by a
 * port label, the other by a MAC address that starts at MacAddress.Default. Each constructor fixes
 * its own type and ID.
 */
namespace OltMessages
{
	using AutoPacker;

	public class HostIfClearTelbezoMulticastGroups : AutoPackMessage
	{
		[MessageField(PackAttributes.None)]
		public TelbezoPortLabelBase onuPort;
		
		public HostIfClearTelbezoMulticastGroups()
		{
			SetType(AutoPacker.MessageTypes.Clear, MessageIds.TelbezoClearMulticastGroups);
		}
	}

	public class HostIfClearTelbezoMulticastGroupsNi : AutoPackMessage
	{
		[MessageField(PackAttributes.None)]
		public Utilities.MacAddress onu = Utilities.MacAddress.Default;

		public HostIfClearTelbezoMulticastGroupsNi()
		{
			SetType(AutoPacker.MessageTypes.Clear, MessageIds.TelbezoClearMulticastGroupsNi);
		}
	}
}
