/*
 * Get or Set message for an ONU's multicast switch mode, addressed by a MAC address that starts at
 * MacAddress.Default. No constructor sets a type, so SetToGetMessage or SetToSetMessage must be
 * called first.
 */
namespace OltMessages
{
	using AutoPacker;
	using Utilities;

	public class HostIfTelbezoMulticastMode : AutoPackMessage, IGetMessage, ISetMessage
	{
		[MessageField(PackAttributes.None)]
		public MacAddress onu = MacAddress.Default;

		[MessageField(PackAttributes.ManagementByte)]
		public TelbezoMulticastMode switchMode;

		public void SetToGetMessage()
		{
			SetType(AutoPacker.MessageTypes.Get, MessageIds.TelbezoGetMulticastMode);
		}
		public void SetToSetMessage()
		{
			SetType(AutoPacker.MessageTypes.Set, MessageIds.TelbezoSetMulticastMode);
		}
	}
}
