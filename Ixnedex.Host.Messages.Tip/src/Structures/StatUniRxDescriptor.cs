/*
 * Describes the byte-valued StatUniRx enumeration to the message framework: constant names, a
 * description, the Statistics category, and the receive counter table from GetEntries. The table
 * holds traffic totals, frame size buckets and receive error counts. As in the other statistic
 * groups, it is bracketed by None at 0x00 and All at 0xFF.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;

#pragma warning disable 169
#pragma warning disable 1591

namespace Ixnedex.Host.Messages.Tip.Structures
{
internal sealed class StatUniRxDescriptor : Ixnedex.Host.MessageFramework.EnumDescriptor<StatUniRx, byte>
{
	public override string ShortName
	{
		get { return "StatUniRx"; }
	}
	public override string LongName
	{
		get { return "Stat Uni Rx"; }
	}
	public override string Description
	{
		get { return "Statistic elements for the 'UniRx' group"; }
	}
	public override ICategory Category
	{
		get { return Categories.Statistics; }
	}
	public override bool Flags
	{
		// Returns false because the codes are consecutive numbers; 0x12 is Crc32Err alone, not a
		// blend of lower codes.
		get { return false; }
	}

	public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
	{
		// Each call builds a fresh array of (identifier, display name, description, value). Codes
		// 0x01 to 0x05 are totals, 0x06 to 0x0C are size buckets from 64 bytes to over 1518, and
		// 0x0D to 0x12 are error and control frame counts, which leaves 0x13 to 0xFE without an
		// entry. The counters at 0x01 to 0x0C sit at the same codes as their counterparts in
		// StatUniTx and StatOnuLinkTx. From 0x0D on, the codes stand for receive-only counters
		// such as UndersizeFrames.
		return new EnumEntryDescriptor<byte>[]
		{
			new EnumEntryDescriptor<byte>("None", "None", "Common to all groups, this indicates 'not processed'", (byte)0x00),
			new EnumEntryDescriptor<byte>("Bytes", "Bytes", "Number of received “good” bytes", (byte)0x01),
			new EnumEntryDescriptor<byte>("Frames", "Frames", "Number of received “good” packets", (byte)0x02),
			new EnumEntryDescriptor<byte>("UnicastFrames", "Unicast Frames", "Unicast Frames received", (byte)0x03),
			new EnumEntryDescriptor<byte>("MulticastFrames", "Multicast Frames", "Multicast Frames received", (byte)0x04),
			new EnumEntryDescriptor<byte>("BroadcastFrames", "Broadcast Frames", "Broadcast Frames received", (byte)0x05),
			new EnumEntryDescriptor<byte>("Rx64ByteFrames", "Rx64 Byte Frames", "Number of 64 byte packets received", (byte)0x06),
			new EnumEntryDescriptor<byte>("Rx65_127ByteFrames", "Rx65_127 Byte Frames", "Number of packets received with size 65 to 127 bytes", (byte)0x07),
			new EnumEntryDescriptor<byte>("Rx128_255ByteFrames", "Rx128_255 Byte Frames", "Number of packets received with size 128 to 255 bytes", (byte)0x08),
			new EnumEntryDescriptor<byte>("Rx256_511ByteFrames", "Rx256_511 Byte Frames", "Number of packets received with size 256 to 511 bytes", (byte)0x09),
			new EnumEntryDescriptor<byte>("Rx511_1023ByteFrames", "Rx511_1023 Byte Frames", "Number of packets received with size 512 to 1023 bytes", (byte)0x0A),
			new EnumEntryDescriptor<byte>("Rx1024_1518ByteFrames", "Rx1024_1518 Byte Frames", "Number of packets received with size 1024 to 1518 bytes", (byte)0x0B),
			new EnumEntryDescriptor<byte>("Greater1518ByteFrames", "Greater1518 Byte Frames", "Number of packets received with size greater than 1518 bytes", (byte)0x0C),
			new EnumEntryDescriptor<byte>("UndersizeFrames", "Undersize Frames", "Undersized frames received", (byte)0x0D),
			new EnumEntryDescriptor<byte>("OversizeFrames", "Oversize Frames", "Oversized frames received", (byte)0x0E),
			new EnumEntryDescriptor<byte>("PauseFrames", "Pause Frames", "Pause frames received", (byte)0x0F),
			new EnumEntryDescriptor<byte>("LengthErr", "Length Err", "Length errors received", (byte)0x10),
			new EnumEntryDescriptor<byte>("AlignmentErr", "Alignment Err", "Alignment errors received", (byte)0x11),
			new EnumEntryDescriptor<byte>("Crc32Err", "Crc32 Err", "CRC-32 errors received", (byte)0x12),
			new EnumEntryDescriptor<byte>("All", "All", "Common to all groups, this indicates 'report all stats in this group'", (byte)0xFF),
		};
	}
}
}
