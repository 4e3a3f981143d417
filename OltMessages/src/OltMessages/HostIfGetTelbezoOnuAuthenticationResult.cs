/*
 * Get message for the authentication result of the ONU on a link MAC. result is declared before
 * link, and link starts as a fresh MacAddress.
 */
namespace OltMessages
{
	using Utilities;
	using AutoPacker;

	public class HostIfGetTelbezoOnuAuthenticationResult : AutoPackMessage
	{
		[MessageField(PackAttributes.ManagementByte)]
		public TelbezoOnuAuthenticationResult result;
		
		[MessageField(PackAttributes.None)]
		public Utilities.MacAddress link = new Utilities.MacAddress();
		public HostIfGetTelbezoOnuAuthenticationResult() 
		{
			SetType(AutoPacker.MessageTypes.Get, MessageIds.TelbezoGetOnuAuthenticationResult);
		}
	}
}
