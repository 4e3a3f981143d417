/*
 * Lists the named byte values of the OnuQueue statistic enum, each with a display name and
 * description, so framework code can show or choose a statistic by name.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class StatOnuQueueDescriptor : EnumDescriptor<StatOnuQueue, byte>
    {
        public StatOnuQueueDescriptor()
            : base("StatOnuQueue", "Stat ONU Queue", "Statistic elements for the 'OnuQueue' group", Categories.Statistics)
        {

        }

        public override System.Collections.Generic.IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // 0x00 and 0xFF carry the meanings shared by all groups, while 0x01 to 0x07 are this
            // group's counters and delay values. Bytes 0x08 to 0xFE have no entry here.
            return new[] {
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
