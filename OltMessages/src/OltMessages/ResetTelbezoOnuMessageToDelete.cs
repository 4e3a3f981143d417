/*
 * Has the same shape as ResetOnuMessage under a different message id; since no constructor takes
 * the MAC, set onuToReset directly.
 */
using Utilities;

using AutoPacker;

namespace OltMessages
{
	public class ResetTelbezoOnuMessageToDelete : AutoPackMessage
	{
		#region Public Members
		[MessageField(PackAttributes.LabelFollows)]
		public MacAddress onuToReset = MacAddress.Default;
		#endregion

		#region Constructors
		public ResetTelbezoOnuMessageToDelete()
		{
			this.SetType(MessageTypes.Get, MessageIds.HxTelbezoCmdSendTelbezoResetToBeDeleted);
		}
		#endregion
	}
}
