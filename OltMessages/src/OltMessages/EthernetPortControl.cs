/*
 * Defines two Get-typed messages that carry a raw Ethernet frame, one addressed by OLT port and
 * one by link MAC address. Each constructor fixes the message id with SetType, and frameBytes
 * starts as a zeroed 64-byte buffer.
 */
namespace OltMessages {
	using Utilities;
	
	using AutoPacker;

	public class HostIfTransmitEthernetFrame : AutoPackMessage {
		[MessageField(PackAttributes.Client | PackAttributes.E16Bit)]
		public PortLabel oltPort = PortLabel.Default;

		[MessageField(PackAttributes.Client | PackAttributes.E16Bit | PackAttributes.E16Size)]
		public byte[] frameBytes = new byte[64];

		public HostIfTransmitEthernetFrame() {
			SetType(MessageTypes.Get, MessageIds.TxEthernetFrame);
		}
	}

	public class HostIfTransmitEthernetFrameDownstream : AutoPackMessage {
		[MessageField(PackAttributes.Client | PackAttributes.E16Bit)]
		public MacAddress link = MacAddress.Default;

		[MessageField(PackAttributes.Client | PackAttributes.E16Bit | PackAttributes.E16Size)]
		public byte[] frameBytes = new byte[64];

		public HostIfTransmitEthernetFrameDownstream() {
			SetType(MessageTypes.Get, MessageIds.TransmitEthernetFrame);
		}
	}
}
