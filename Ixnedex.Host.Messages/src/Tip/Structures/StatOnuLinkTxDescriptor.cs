/*
 * Describes the StatOnuLinkTx enum to the framework as a byte-backed enumeration in the Statistics
 * category. Each statistic in the link transmit group is listed with its name, display name,
 * description and byte value.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class StatOnuLinkTxDescriptor : EnumDescriptor<StatOnuLinkTx, byte>
	{
		public StatOnuLinkTxDescriptor() : base("StatOnuLinkTx", "Stat ONU Link Tx", "Statistic elements for the 'OnuLinkTx' group", Categories.Statistics, false)
		{
		}

		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// The size, 24, must equal the number of assignments below. Adding an entry without
			// enlarging the array throws IndexOutOfRangeException, and enlarging it without
			// filling the new slot leaves a null entry.
			var entries = new EnumEntryDescriptor<byte>[24];
			// Value 0 marks a counter as not processed and is shared with the other statistic
			// groups.
			entries[0] = new EnumEntryDescriptor<byte>("None", "None", "Common to all groups, this indicates 'not processed'", (byte)0);
			entries[1] = new EnumEntryDescriptor<byte>("Bytes", "Bytes", "Number of bytes successfully transmitted", (byte)1);
			// According to its description, Frames is the sum of the unicast, multicast and
			// broadcast counters that follow.
			entries[2] = new EnumEntryDescriptor<byte>("Frames", "Frames", "Number of packets transmitted (Unicast + Multiccast + Broadcast)", (byte)2);
			entries[3] = new EnumEntryDescriptor<byte>("UnicastFrames", "Unicast Frames", "Number of Unicast frames transmitted", (byte)3);
			entries[4] = new EnumEntryDescriptor<byte>("MulticastFrames", "Multicast Frames", "Number of Multicast frames transmitted", (byte)4);
			entries[5] = new EnumEntryDescriptor<byte>("BroadcastFrames", "Broadcast Frames", "Number of Broadcast frames transmitted", (byte)5);
			// Entries 6 to 12 are frame-size buckets in ascending order, ending with the one for
			// frames larger than 1518 bytes.
			entries[6] = new EnumEntryDescriptor<byte>("Tx64ByteFrames", "Tx64 Byte Frames", "Number of 64 byte packets transmitted", (byte)6);
			entries[7] = new EnumEntryDescriptor<byte>("Tx65_127ByteFrames", "Tx65_127 Byte Frames", "Number of packets transmitted with size 65 to 127 bytes", (byte)7);
			entries[8] = new EnumEntryDescriptor<byte>("Tx128_255ByteFrames", "Tx128_255 Byte Frames", "Number of packets transmitted with size 128 to 255 bytes", (byte)8);
			entries[9] = new EnumEntryDescriptor<byte>("Tx256_511ByteFrames", "Tx256_511 Byte Frames", "Number of packets transmitted with size 256 to 511 bytes", (byte)9);
			entries[10] = new EnumEntryDescriptor<byte>("Tx511_1023ByteFrames", "Tx511_1023 Byte Frames", "Number of packets transmitted with size 512 to 1023 bytes", (byte)10);
			entries[11] = new EnumEntryDescriptor<byte>("Tx1024_1518ByteFrames", "Tx1024_1518 Byte Frames", "Number of packets transmitted with size 1024 to 1518 bytes", (byte)11);
			entries[12] = new EnumEntryDescriptor<byte>("Greater1518ByteFrames", "Greater1518 Byte Frames", "Number of packets transmitted with size greater than 1518 bytes", (byte)12);
			entries[13] = new EnumEntryDescriptor<byte>("DroppedBytes", "Dropped Bytes", "Bytes dropped", (byte)13);
			entries[14] = new EnumEntryDescriptor<byte>("DroppedFrames", "Dropped Frames", "Frames dropped", (byte)14);
			entries[15] = new EnumEntryDescriptor<byte>("DelayedBytes", "Delayed Bytes", "Bytes delayed", (byte)15);
			entries[16] = new EnumEntryDescriptor<byte>("DelayMax", "Delay Max", "Maximum delay", (byte)16);
			entries[17] = new EnumEntryDescriptor<byte>("DelayThresh", "Delay Thresh", "Delay threshold", (byte)17);
			entries[18] = new EnumEntryDescriptor<byte>("BytesUnused", "Bytes Unused", "Unused bytes", (byte)18);
			entries[19] = new EnumEntryDescriptor<byte>("OamFrames", "Oam Frames", "OAM frames transmitted", (byte)19);
			entries[20] = new EnumEntryDescriptor<byte>("MpcpReports", "Mpcp Reports", "MPCP reports transmitted", (byte)20);
			entries[21] = new EnumEntryDescriptor<byte>("MpcpRequest", "Mpcp Request", "MPCP requests transmitted", (byte)21);
			entries[22] = new EnumEntryDescriptor<byte>("MpcpRegAck", "Mpcp Reg Ack", "MPCP register ACKs transmitted", (byte)22);
			// All uses 0xff instead of the next sequential value, 23. This last entry is the only
			// one whose byte value differs from its array index, and values 23 to 254 are left
			// unassigned.
			entries[23] = new EnumEntryDescriptor<byte>("All", "All", "Common to all groups, this indicates 'report all stats in this group'", (byte)0xff);
			return entries;
		}

	}
}
