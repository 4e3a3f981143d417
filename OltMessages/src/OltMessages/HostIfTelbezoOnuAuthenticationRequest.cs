/*
 * Authentication request for the ONU on a link MAC. The constructor fixes its message type and ID;
 * link starts as a fresh MacAddress, and type starts at its enum default.
 */
namespace OltMessages
{
	using Utilities;
	using Ixnedex.Host.Messages;
	using AutoPacker;

	public class HostIfTelbezoOnuAuthenticationRequest : AutoPackMessage
	{
		[MessageField((PackAttributes)24576)]
		public TelbezoOnuAuthenticationType type;

		[MessageField(PackAttributes.None)]
		public Utilities.MacAddress link = new Utilities.MacAddress();

		public HostIfTelbezoOnuAuthenticationRequest()
		{
			SetType((AutoPacker.MessageTypes)24576, MessageIds.TelbezoOnuAuthenticationRequest);
		}
	}
}
