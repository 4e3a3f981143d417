/*
 * Builds a Set-typed message addressed to one MAC target, with its data array holding the payload.
 * The array is empty until the caller fills it, and the constructor fixes the message id.
 */
namespace OltMessages {
	using AutoPacker;
	using Utilities;

	//========================================================
	//  HostIfTransmitVendorOamPdu
	//		Sends a generic OAMPDU packet
	//========================================================
	public class HostIfTransmitVendorOamPdu : AutoPackMessage {
		[MessageField(PackAttributes.Client)]
		public MacAddress target = MacAddress.Default;

		[MessageField(PackAttributes.Client | PackAttributes.E16Bit | PackAttributes.E32Bit)]
		public byte[] data = new byte[] { };

		public HostIfTransmitVendorOamPdu() : base() { SetType(MessageTypes.Set, MessageIds.TransmitVendorOAMPDU); }
	}

}
