/*
 * Gives the message framework the names, the Statistics category and the value table for the
 * byte-valued StatOnuQueue enumeration, the per-queue counter group. Its short run of counters
 * sits between the same None 0x00 and All 0xFF entries as the other statistic groups.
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
internal sealed class StatOnuQueueDescriptor : Ixnedex.Host.MessageFramework.EnumDescriptor<StatOnuQueue, byte>
{
	public override string ShortName
	{
		get { return "StatOnuQueue"; }
	}
	public override string LongName
	{
		get { return "Stat ONU Queue"; }
	}
	public override string Description
	{
		get { return "Statistic elements for the 'OnuQueue' group"; }
	}
	public override ICategory Category
	{
		get { return Categories.Statistics; }
	}
	public override bool Flags
	{
		get { return false; }
	}

	public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
	{
		// Returns a new array on each call. Counters run 0x01 to 0x07 without gaps, and bytes 0x08
		// to 0xFE have no entry. DroppedBytes is 0x03 here but 0x0D in StatOnuLinkTx, so a code
		// only has meaning together with its group.
		return new EnumEntryDescriptor<byte>[]
		{
			new EnumEntryDescriptor<byte>("None", "None", "Common to all groups, this indicates 'not processed'", (byte)0x00),
			new EnumEntryDescriptor<byte>("Bytes", "Bytes", "Bytes received into queue", (byte)0x01),
			new EnumEntryDescriptor<byte>("Frames", "Frames", "Frames received into queue", (byte)0x02),
			new EnumEntryDescriptor<byte>("DroppedBytes", "Dropped Bytes", "Bytes dropped in queue (over delay threshold)", (byte)0x03),
			new EnumEntryDescriptor<byte>("DroppedFrames", "Dropped Frames", "Frames dropped in queue (over delay threshold)", (byte)0x04),
			new EnumEntryDescriptor<byte>("DelayedBytes", "Delayed Bytes", "Bytes delayed", (byte)0x05),
			new EnumEntryDescriptor<byte>("Delay", "Delay", "Maximum packet delay", (byte)0x06),
			new EnumEntryDescriptor<byte>("DelayThresh", "Delay Thresh", "Packet delay threshold", (byte)0x07),
			new EnumEntryDescriptor<byte>("All", "All", "Common to all groups, this indicates 'report all stats in this group'", (byte)0xFF),
		};
	}
}
}
