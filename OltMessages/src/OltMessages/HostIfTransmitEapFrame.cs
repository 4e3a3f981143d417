/*
 * A Get-typed message that sends EAP frame bytes to one link named by MAC address; the byte array
 * starts empty.
 */
namespace OltMessages
{
	using AutoPacker;
	using Utilities;

	public class HostIfTransmitEapFrame : AutoPackMessage
	{
		[MessageField(PackAttributes.Client)]
		public MacAddress link = MacAddress.Default;
		[MessageField(PackAttributes.Client | PackAttributes.E16Bit | PackAttributes.E32Bit)]
		public byte[] eapBytes = new byte[] { };
		
		public HostIfTransmitEapFrame() {
			SetType(MessageTypes.Get, MessageIds.TransmitEAPFrame);
		}
	}
}
