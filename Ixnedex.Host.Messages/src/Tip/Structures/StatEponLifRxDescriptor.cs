/*
 * Lists the byte codes of the StatEponLifRx statistics for the message framework. Each entry gives
 * an identifier, a spaced display label, a description and the byte code. Codes 1 to 15 are
 * consecutive. 0 and 255 are the None and All values that the descriptions call common to all
 * groups.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class StatEponLifRxDescriptor: EnumDescriptor<StatEponLifRx, byte>
	{
		public StatEponLifRxDescriptor() : base("StatEponLifRx", "Stat EPON Lif Rx", "Statistic elements for the 'EponLifRx' group", Categories.Statistics, false){}

		/// <summary>
		/// Returns a new array on each call. A new statistic needs a code not yet listed, and 16 to
		/// 254 are free here.
		/// </summary>
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// All sits at 255, the highest byte value, well apart from the numbered range. The
			// list can grow upward through 254 without reaching it.
			return new[]
			{
				new EnumEntryDescriptor<byte>("None", "None", "Common to all groups, this indicates 'not processed'", 0),
				new EnumEntryDescriptor<byte>("Byte", "Byte", "Bytes Received by the Line Coder", 1),
				new EnumEntryDescriptor<byte>("Frame", "Frame", "Frames Received", 2),
				new EnumEntryDescriptor<byte>("Crc8Err", "Crc8 Err", "Number of packets with a Crc8 error", 3),
				new EnumEntryDescriptor<byte>("ErrPkt", "Err Pkt", "Bad Packets", 4),
				new EnumEntryDescriptor<byte>("CodeErr", "Code Err", "Packets received with a line coding error", 5),
				new EnumEntryDescriptor<byte>("FecBlkOk", "Fec Blk Ok", "Count of FEC blocks with no errors", 6),
				new EnumEntryDescriptor<byte>("FecBlkCor", "Fec Blk Cor", "Count of FEC blocks with correctable errors", 7),
				new EnumEntryDescriptor<byte>("FecBlkUnCor", "Fec Blk Un Cor", "Count of FEC blocks with Uncorrectable errors", 8),
				new EnumEntryDescriptor<byte>("FecCorByte", "Fec Cor Byte", "Count of FEC correctable bytes. (data only)", 9),
				new EnumEntryDescriptor<byte>("PostFecFrame", "Post Fec Frame", "“Good�?frames after FEC logic (excludes MPCP and OAM)", 10),
				new EnumEntryDescriptor<byte>("PostFecBadFrame", "Post Fec Bad Frame", "“Bad�?frames after FEC logic (excludes MPCP and OAM)", 11),
				new EnumEntryDescriptor<byte>("PreFecFrame", "Pre Fec Frame", "Number of Data Frames passing CRC32 check before FEC processing–DATA means it excludes MPCP and OAM", 12),
				new EnumEntryDescriptor<byte>("PreFecBadFrame", "Pre Fec Bad Frame", "Number of Data Frames failing CRC32 check before FEC processing–DATA means it excludes MPCP and OAM", 13),
				new EnumEntryDescriptor<byte>("LaserIdlePower", "Laser Idle Power", "Laser idle power", 14),
				new EnumEntryDescriptor<byte>("FecPacketTooLongEvents", "Fec Packet Too Long Events", "Number of times the OLT processed an FEC Packet Too Long event on the EPON", 15),
				new EnumEntryDescriptor<byte>("All", "All", "Common to all groups, this indicates 'report all stats in this group'", 255)
			};
		}

	}

}
