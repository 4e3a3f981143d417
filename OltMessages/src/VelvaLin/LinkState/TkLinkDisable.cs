/*
 * Counterpart of the enable-link message under its own classifier, with the same single Relay and
 * Inject target field.
 */
using AutoPacker;
using MeldeRo;

namespace VelvaLin.LinkState
{
	[TkMessageClassifier(386, MessageTypes.MeldeRoUtilityToOlt | MessageTypes.Asynch)]
	[Comment("Disable Link")]
	public class TkLinkDisable : TkMessage
	{
		[Comment("Logical link to manage")]
		[MessageField(PackAttributes.Relay | PackAttributes.Inject)]
		public TkMacAddr target;
	}
}
