/*
 * Get request for one link's state: the target MAC is packed with Relay and Inject, while the
 * three flags are packed with every attribute except Relay.
 */
using AutoPacker;
using MeldeRo;

namespace VelvaLin.LinkState
{
	[TkMessageClassifier(395, MessageTypes.GetReqMsg)]
	[Comment("Get Link State")]
	public class TkLinkState : TkMessage
	{
		[Comment("OLT link to manage")]
		[MessageField(PackAttributes.Relay | PackAttributes.Inject)]
		public TkMacAddr target;

		[Comment("Is the link enabled?")]
		[MessageField(PackAttributes.EverythingButRelay)]
		public bool enabled;
		
		[Comment("Is the link blocked?")]
		[MessageField(PackAttributes.EverythingButRelay)]
		public bool blocked;

		[Comment("Is the link registered?")]
		[MessageField(PackAttributes.EverythingButRelay)]
		public bool registered;
	}
}
