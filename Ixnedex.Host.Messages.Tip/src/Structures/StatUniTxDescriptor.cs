/*
 * Provides the message framework with metadata for the byte-valued StatUniTx enumeration: constant
 * labels, the Statistics category, and the table of transmit counters that GetEntries returns. The
 * table matches StatOnuLinkTx up to 0x0C, then goes on with pause, drop and collision counts. It
 * keeps None at 0x00 and All at 0xFF.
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
internal sealed class StatUniTxDescriptor : Ixnedex.Host.MessageFramework.EnumDescriptor<StatUniTx, byte>
{
	public override string ShortName
	{
		get { return "StatUniTx"; }
	}
	public override string LongName
	{
		get { return "Stat Uni Tx"; }
	}
	public override string Description
	{
		get { return "Statistic elements for the 'UniTx' group"; }
	}
	public override ICategory Category
	{
		get { return Categories.Statistics; }
	}
	/// <summary>
	/// Returns false because the values are a plain numbered list, so 0x13 is CollisionExcessive
	/// alone and not an OR of lower codes.
	/// </summary>
	public override bool Flags
	{
		get { return false; }
	}

	public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
	{
		// Builds a fresh array on each call. Codes 0x01 to 0x13 run without gaps, so 0x14 to 0xFE
		// match no entry. Past 0x0C the codes part ways with StatOnuLinkTx: PauseFrames takes 0x0D
		// here, which pushes DroppedBytes to 0x0E and DroppedFrames to 0x0F, while StatOnuLinkTx
		// uses 0x0D and 0x0E for those two. A decoded byte must therefore be looked up in the
		// descriptor of its own group.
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
			new EnumEntryDescriptor<byte>("PauseFrames", "Pause Frames", "Pause frames transmitted", (byte)0x0D),
			new EnumEntryDescriptor<byte>("DroppedBytes", "Dropped Bytes", "Bytes dropped", (byte)0x0E),
			new EnumEntryDescriptor<byte>("DroppedFrames", "Dropped Frames", "Frames dropped", (byte)0x0F),
			new EnumEntryDescriptor<byte>("CollisionSingle", "Collision Single", "Single collisions", (byte)0x10),
			new EnumEntryDescriptor<byte>("CollisionMulti", "Collision Multi", "Multiple collisions", (byte)0x11),
			new EnumEntryDescriptor<byte>("CollisionLate", "Collision Late", "Late collisions", (byte)0x12),
			new EnumEntryDescriptor<byte>("CollisionExcessive", "Collision Excessive", "Excessive collisions", (byte)0x13),
			new EnumEntryDescriptor<byte>("All", "All", "Common to all groups, this indicates 'report all stats in this group'", (byte)0xFF),
		};
	}
}
}
