/*
 * Message naming one ONU by a MAC address that starts at MacAddress.Default; the constructor fixes
 * its type and ID.
 */
namespace OltMessages
{
	using AutoPacker;
	using Utilities;

	public class HostIfTelbezoResetOnu : AutoPackMessage
	{
		[MessageField(PackAttributes.None)]
		public MacAddress onu = MacAddress.Default;

		public HostIfTelbezoResetOnu()
		{
			SetType(AutoPacker.MessageTypes.Get, MessageIds.TelbezoResetOnu);
		}
	}
}
