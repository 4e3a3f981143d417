/*
 * Describes the byte-valued StatOltQueue enumeration to the message framework, so that each
 * statistic in the OLT queue group has a name, display text and description. The base constructor
 * registers the enumeration under the statistics category. GetEntries supplies the table of values
 * when the framework asks for it.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class StatOltQueueDescriptor : EnumDescriptor<StatOltQueue, byte>
    {
        public StatOltQueueDescriptor() : base("StatOltQueue", "Stat OLT Queue", "Statistic elements for the 'OltQueue' group", Categories.Statistics, false)
        {
        }
        
        #region EnumDescriptor<StatOltQueue,byte> Members

        /// <summary>
        /// Builds a new array on each call, listed in ascending value order. Values 0 and 255 are
        /// the group-wide markers for "not processed" and "report all". The queue counters run from
        /// 1 to 9, and no value between 10 and 254 is defined for this group.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("None", "None", @"Common to all groups, this indicates 'not processed'", 0),
                new EnumEntryDescriptor<byte>("Bytes", "Bytes", @"Bytes transmitted for data frames", 1),
                new EnumEntryDescriptor<byte>("Frames", "Frames", @"Data frames transmitted", 2),
                new EnumEntryDescriptor<byte>("DroppedBytes", "Dropped Bytes", @"Bytes dropped in queue (over delay threshold)", 3),
                new EnumEntryDescriptor<byte>("DroppedFrames", "Dropped Frames", @"Frames dropped in queue (over delay threshold)", 4),
                new EnumEntryDescriptor<byte>("DisabledBytes", "Disabled Bytes", @"Bytes disabled", 5),
                new EnumEntryDescriptor<byte>("DisabledFrames", "Disabled Frames", @"Frames disabled", 6),
                new EnumEntryDescriptor<byte>("DelayedBytes", "Delayed Bytes", @"Bytes delayed", 7),
                new EnumEntryDescriptor<byte>("MaxPktDelay", "Max Pkt Delay", @"Max Packet delay", 8),
                new EnumEntryDescriptor<byte>("DelayThreshold", "Delay Threshold", @"Delay threshold", 9),
                new EnumEntryDescriptor<byte>("All", "All", @"Common to all groups, this indicates 'report all stats in this group'", 255)
            };
        }

        #endregion
    }
}
