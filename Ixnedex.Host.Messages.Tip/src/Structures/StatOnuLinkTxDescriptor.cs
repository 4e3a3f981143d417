/*
 * Supplies the message framework with metadata for the byte-valued StatOnuLinkTx enumeration:
 * fixed short and long names, a description, the Statistics category, and the table of counter
 * codes that GetEntries returns. Only that table carries per-value meaning; the properties are
 * constant labels. The codes follow the shape shared by the statistic group descriptors here: None
 * at 0x00, a gapless run of counters, then All at 0xFF.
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
internal sealed class StatOnuLinkTxDescriptor : Ixnedex.Host.MessageFramework.EnumDescriptor<StatOnuLinkTx, byte>
{
	public override string ShortName
	{
		get { return "StatOnuLinkTx"; }
	}
	public override string LongName
	{
		get { return "Stat ONU Link Tx"; }
	}
	public override string Description
	{
		get { return "Statistic elements for the 'OnuLinkTx' group"; }
	}
	public override ICategory Category
	{
		get { return Categories.Statistics; }
	}
	/// <summary>
	/// Returns false because the codes are sequential numbers rather than bit masks, so 0x03 names
	/// UnicastFrames by itself and is not Bytes (0x01) combined with Frames (0x02).
	/// </summary>
	public override bool Flags
	{
		get { return false; }
	}

	/// <summary>
	/// Builds a new array on every call, so changing one returned array does not affect what later
	/// calls return.
	/// </summary>
	public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
	{
		// Each entry gives an identifier, display name, description and byte value. Counters fill
		// 0x01 to 0x16 with no gaps, with the frame size buckets at 0x06 to 0x0C, and 0xFF is held
		// apart for All, so bytes 0x17 to 0xFE match no entry. The same name can carry another
		// code in a different group: DroppedBytes is 0x0D here but 0x0E in StatUniTx.
		return new EnumEntryDescriptor<byte>[]
		{
			new EnumEntryDescriptor<byte>("None", "None", "Common to all groups, this indicates 'not processed'", (byte)0x00),
			new EnumEntryDescriptor<byte>("Bytes", "Bytes", "Number of bytes successfully transmitted", (byte)0x01),
			new EnumEntryDescriptor<byte>("Frames", "Frames", "Number of packets transmitted (Unicast + Multiccast + Broadcast)", (byte)0x02),
			new EnumEntryDescriptor<byte>("UnicastFrames", "Unicast Frames", "Number of Unicast frames transmitted", (byte)0x03),
			new EnumEntryDescriptor<byte>("MulticastFrames", "Multicast Frames", "Number of Multicast frames transmitted", (byte)0x04),
			new EnumEntryDescriptor<byte>("BroadcastFrames", "Broadcast Frames", "Number of Broadcast frames transmitted", (byte)0x05),
			new EnumEntryDescriptor<byte>("Tx64ByteFrames", "Tx64 Byte Frames", "Number of 64 byte packets transmitted", (byte)0x06),
			new EnumEntryDescriptor<byte>("Tx65_127ByteFrames", "Tx65_127 Byte Frames", "Number of packets transmitted with size 65 to 127 bytes", (byte)0x07),
			new EnumEntryDescriptor<byte>("Tx128_255ByteFrames", "Tx128_255 Byte Frames", "Number of packets transmitted with size 128 to 255 bytes", (byte)0x08),
			new EnumEntryDescriptor<byte>("Tx256_511ByteFrames", "Tx256_511 Byte Frames", "Number of packets transmitted with size 256 to 511 bytes", (byte)0x09),
			new EnumEntryDescriptor<byte>("Tx511_1023ByteFrames", "Tx511_1023 Byte Frames", "Number of packets transmitted with size 512 to 1023 bytes", (byte)0x0A),
			new EnumEntryDescriptor<byte>("Tx1024_1518ByteFrames", "Tx1024_1518 Byte Frames", "Number of packets transmitted with size 1024 to 1518 bytes", (byte)0x0B),
			new EnumEntryDescriptor<byte>("Greater1518ByteFrames", "Greater1518 Byte Frames", "Number of packets transmitted with size greater than 1518 bytes", (byte)0x0C),
			new EnumEntryDescriptor<byte>("DroppedBytes", "Dropped Bytes", "Bytes dropped", (byte)0x0D),
			new EnumEntryDescriptor<byte>("DroppedFrames", "Dropped Frames", "Frames dropped", (byte)0x0E),
			new EnumEntryDescriptor<byte>("DelayedBytes", "Delayed Bytes", "Bytes delayed", (byte)0x0F),
			new EnumEntryDescriptor<byte>("DelayMax", "Delay Max", "Maximum delay", (byte)0x10),
			new EnumEntryDescriptor<byte>("DelayThresh", "Delay Thresh", "Delay threshold", (byte)0x11),
			new EnumEntryDescriptor<byte>("BytesUnused", "Bytes Unused", "Unused bytes", (byte)0x12),
			new EnumEntryDescriptor<byte>("OamFrames", "Oam Frames", "OAM frames transmitted", (byte)0x13),
			new EnumEntryDescriptor<byte>("MpcpReports", "Mpcp Reports", "MPCP reports transmitted", (byte)0x14),
			new EnumEntryDescriptor<byte>("MpcpRequest", "Mpcp Request", "MPCP requests transmitted", (byte)0x15),
			new EnumEntryDescriptor<byte>("MpcpRegAck", "Mpcp Reg Ack", "MPCP register ACKs transmitted", (byte)0x16),
			new EnumEntryDescriptor<byte>("All", "All", "Common to all groups, this indicates 'report all stats in this group'", (byte)0xFF),
		};
	}
}
}
