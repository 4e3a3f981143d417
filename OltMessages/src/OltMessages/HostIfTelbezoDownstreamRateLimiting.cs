/*
 * Holds the downstream rate-limit settings for one ONU port. Calling SetToGetMessage or
 * SetToSetMessage picks the message type and id, so one instance serves as either request.
 */
using AutoPacker;
using Utilities;

namespace OltMessages
{
	public class HostIfTelbezoDownstreamRateLimiting : AutoPackMessage, IGetMessage, ISetMessage
	{
		public void SetToGetMessage()
		{
			this.SetType(MessageTypes.Get, MessageIds.HxTelbezoCmdGetFlowControl);
		}

		public void SetToSetMessage()
		{
			this.SetType(MessageTypes.Set, MessageIds.HxTelbezoCmdSetFlowControl);
		}

		[MessageField(PackAttributes.Utilities|PackAttributes.Address|PackAttributes.Uint16)]
		public PortLabel onuPort = PortLabel.Default;
		[MessageField(PackAttributes.Utilities|PackAttributes.Payload|PackAttributes.TelbezoDownstreamRateLimitingMode)]
		public TelbezoDownstreamRateLimitingMode mode;
		/// <summary>
		/// cir and pir are three-byte arrays packed with the Oui attribute.
		/// </summary>
		[MessageField(PackAttributes.Utilities|PackAttributes.Payload|PackAttributes.Oui)]
		public byte [] cir=new byte[3];
		[MessageField(PackAttributes.Utilities|PackAttributes.Payload|PackAttributes.Oui)]
		public byte [] pir=new byte[3];
	}
}
