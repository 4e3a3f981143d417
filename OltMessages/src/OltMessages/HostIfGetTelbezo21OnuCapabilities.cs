/*
 * Get message that asks for one ONU's capabilities by link MAC. The reply arrives in the nested
 * TelbezoOnuCapabilities21, and TelbezoInterfaceInfo is the element type of that object's
 * interfaces array. link has no initializer, so it is null until assigned.
 */
namespace OltMessages
{
	using AutoPacker;
	using Utilities;

	public class TelbezoInterfaceInfo : AutoPackable
	{
		[MessageField(PackAttributes.AutoObject )]
		public TelbezoInterfaceType interfaceType;

		[MessageField(PackAttributes.AutoObject )]
		public ushort portNum;
	}

	public class HostIfGetTelbezo21OnuCapabilities : AutoPackMessage
	{

		[MessageField(PackAttributes.None)]
		public MacAddress link;

		[MessageField(PackAttributes.ManagementByte)]
		public TelbezoOnuCapabilities21 caps;

		public HostIfGetTelbezo21OnuCapabilities()
		{
			SetType(AutoPacker.MessageTypes.Get, MessageIds.TelbezoGetOnuCapabilities21);
		}
	}
}
