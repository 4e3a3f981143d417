/*
 * Lists the byte codes of the StatLinkTx statistics in the same layout as StatEponLifRxDescriptor:
 * identifier, display label, description and byte code. Codes 1 to 22 are consecutive. They run
 * through byte and frame totals, totals by cast type, frame-size bins and FCS errors, then MPCP,
 * GATE and OAM counts. 0 and 255 are the None and All values shared by all groups.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class StatLinkTxDescriptor: EnumDescriptor<StatLinkTx, byte>
	{
		public StatLinkTxDescriptor() : base("StatLinkTx", "Stat Link Tx", "Statistic elements for the 'LinkTx' group", Categories.Statistics, false){}

		/// <summary>
		/// Builds a new array on each call. Codes 23 to 254 are unused, so a new statistic can take
		/// 23 without disturbing existing codes.
		/// </summary>
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// Frames, code 2, is described as unicast plus multicast plus broadcast, which are
			// codes 3, 4 and 5. Codes 6 to 12 are frame-size bins running from exactly 64 bytes up
			// to above 1518. Codes 14 to 18 cover MPCP, 19 and 20 cover GATE, and 21 and 22 cover
			// OAM.
			return new[]
			{
				new EnumEntryDescriptor<byte>("None", "None", "Common to all groups, this indicates 'not processed'", 0),
				new EnumEntryDescriptor<byte>("Bytes", "Bytes", "Number of bytes successfully transmitted", 1),
				new EnumEntryDescriptor<byte>("Frames", "Frames", "Number of packets transmitted (Unicast + Multiccast + Broadcast)", 2),
				new EnumEntryDescriptor<byte>("UnicastFrames", "Unicast Frames", "Number of Unicast frames transmitted", 3),
				new EnumEntryDescriptor<byte>("MulticastFrames", "Multicast Frames", "Number of Multicast frames transmitted", 4),
				new EnumEntryDescriptor<byte>("BroadcastFrames", "Broadcast Frames", "Number of Broadcast frames transmitted", 5),
				new EnumEntryDescriptor<byte>("Tx64ByteFrames", "Tx64 Byte Frames", "Number of 64 byte packets transmitted", 6),
				new EnumEntryDescriptor<byte>("Tx65_127ByteFrames", "Tx65_127 Byte Frames", "Number of packets transmitted with size 65 to 127 bytes", 7),
				new EnumEntryDescriptor<byte>("Tx128_255ByteFrames", "Tx128_255 Byte Frames", "Number of packets transmitted with size 128 to 255 bytes", 8),
				new EnumEntryDescriptor<byte>("Tx256_511ByteFrames", "Tx256_511 Byte Frames", "Number of packets transmitted with size 256 to 511 bytes", 9),
				new EnumEntryDescriptor<byte>("Tx511_1023ByteFrames", "Tx511_1023 Byte Frames", "Number of packets transmitted with size 512 to 1023 bytes", 10),
				new EnumEntryDescriptor<byte>("Tx1024_1518ByteFrames", "Tx1024_1518 Byte Frames", "Number of packets transmitted with size 1024 to 1518 bytes", 11),
				new EnumEntryDescriptor<byte>("Greater1518ByteFrames", "Greater1518 Byte Frames", "Number of packets transmitted with size greater than 1518 bytes", 12),
				new EnumEntryDescriptor<byte>("FcsErrors", "Fcs Errors", "Number of frames transmitted with bad FCS", 13),
				new EnumEntryDescriptor<byte>("MpcpFrames", "Mpcp Frames", "Number of MPCP frames transmitted", 14),
				new EnumEntryDescriptor<byte>("MpcpBytes", "Mpcp Bytes", "Number of bytes transmitted in MPCP frames", 15),
				new EnumEntryDescriptor<byte>("MpcpLinkFrames", "Mpcp Link Frames", "MPCP link frames transmitted", 16),
				new EnumEntryDescriptor<byte>("MpcpRegister", "Mpcp Register", "MPCP register frames transmitted (always 1)", 17),
				new EnumEntryDescriptor<byte>("MpcpGates", "Mpcp Gates", "MPCP gates transmitted", 18),
				new EnumEntryDescriptor<byte>("GateFrames", "Gate Frames", "Number of GATE frames transmitted", 19),
				new EnumEntryDescriptor<byte>("GateBytes", "Gate Bytes", "Number of bytes transmitted in GATE frames", 20),
				new EnumEntryDescriptor<byte>("OamFrames", "Oam Frames", "Number of OAM frames transmitted", 21),
				new EnumEntryDescriptor<byte>("OamBytes", "Oam Bytes", "Number of bytes transmitted in OAM frames", 22),
				new EnumEntryDescriptor<byte>("All", "All", "Common to all groups, this indicates 'report all stats in this group'", 255)
			};
		}

	}
}
