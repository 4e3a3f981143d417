/*
 * Reset request for one ONU, packed by AutoPackMessage from its single MAC field marked
 * LabelFollows.
 */
using Utilities;

using AutoPacker;

namespace OltMessages
{
	#region Reset ONU and OLTmessages
	public class ResetOnuMessage : AutoPackMessage
	{
		#region Public Members
		[MessageField(PackAttributes.LabelFollows)]
		public MacAddress onuToReset = MacAddress.Default;
		#endregion

		#region Constructors
		/// <summary>
		/// Chains to the parameterless constructor first, so the message type is set before the
		/// MAC.
		/// </summary>
		public ResetOnuMessage(MacAddress onuToReset) : this() {
			this.onuToReset = onuToReset;
		}
		public ResetOnuMessage()
		{
			this.SetType(MessageTypes.Get, MessageIds.ResetOnu);
		}
		#endregion
	}
	#endregion
}
