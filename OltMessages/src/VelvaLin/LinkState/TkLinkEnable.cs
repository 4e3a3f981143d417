/*
 * Declares the asynchronous utility-to-OLT enable-link message; its single target field is packed
 * with Relay and Inject.
 */
using AutoPacker;
using MeldeRo;

namespace VelvaLin.LinkState
{
	[TkMessageClassifier(385, MessageTypes.MeldeRoUtilityToOlt | MessageTypes.Asynch)]
	[Comment("Enable Link")]
	public class TkLinkEnable : TkMessage
	{
		[Comment("Logical link to manage")]
		[MessageField(PackAttributes.Relay | PackAttributes.Inject)]
		public TkMacAddr target;
	}

}
