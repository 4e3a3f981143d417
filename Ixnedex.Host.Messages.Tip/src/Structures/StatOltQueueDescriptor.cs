/*
 * Describes the OltQueue statistics group for EnumDescriptor<StatOltQueue, byte>. It returns
 * constant names, a description, the Statistics category, a false Flags value and an 11-entry
 * table of counter codes. Unlike the frame-size groups, its codes 0x01 to 0x09 cover transmitted
 * traffic, drops, disabled and delayed traffic, and delay figures.
 */
using System;
using System.Collections.Generic;
using System .Text;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class StatOltQueueDescriptor : EnumDescriptor<StatOltQueue, byte>
    {
        public override string ShortName
        {
            get { return "StatOltQueue"; }
        }

        public override string LongName
        {
            // Spells OLT in capitals, so it is not a plain word split of ShortName.
            get { return "Stat OLT Queue"; }
        }

        public override string Description
        {
            get { return "Statistic elements for the 'OltQueue' group"; }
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
            // Byte and frame counts come in adjacent pairs, bytes first: transmitted at 0x01 and
            // 0x02, dropped at 0x03 and 0x04, disabled at 0x05 and 0x06. Dropped Bytes is 0x03
            // here, while the ONU tables give their Dropped Bytes other codes, so each code must
            // be read within its group.
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("None", "None", "Common to all groups, this indicates 'not processed'", (byte)0x00),
                new EnumEntryDescriptor<byte>("Bytes", "Bytes", "Bytes transmitted for data frames", (byte)0x01),
                new EnumEntryDescriptor<byte>("Frames", "Frames", "Data frames transmitted", (byte)0x02),
                new EnumEntryDescriptor<byte>("DroppedBytes", "Dropped Bytes", "Bytes dropped in queue (over delay threshold)", (byte)0x03),
                new EnumEntryDescriptor<byte>("DroppedFrames", "Dropped Frames", "Frames dropped in queue (over delay threshold)", (byte)0x04),
                new EnumEntryDescriptor<byte>("DisabledBytes", "Disabled Bytes", "Bytes disabled", (byte)0x05),
                new EnumEntryDescriptor<byte>("DisabledFrames", "Disabled Frames", "Frames disabled", (byte)0x06),
                new EnumEntryDescriptor<byte>("DelayedBytes", "Delayed Bytes", "Bytes delayed", (byte)0x07),
                new EnumEntryDescriptor<byte>("MaxPktDelay", "Max Pkt Delay", "Max Packet delay", (byte)0x08),
                new EnumEntryDescriptor<byte>("DelayThreshold", "Delay Threshold", "Delay threshold", (byte)0x09),
                new EnumEntryDescriptor<byte>("All", "All", "Common to all groups, this indicates 'report all stats in this group'", (byte)0xff)
            };
        }
    }
}
