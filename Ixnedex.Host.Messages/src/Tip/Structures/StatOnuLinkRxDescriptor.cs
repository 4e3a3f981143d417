/*
 * Describes the byte-valued StatOnuLinkRx enumeration to the message framework by giving each
 * member a name, a display label, a help text and its numeric code. The constructor hands the
 * type's own name, label, description and the Statistics category to the EnumDescriptor base.
 * GetEntries supplies the member table that the base class works from.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// The second type argument makes byte the underlying type, so every entry value listed below
    /// must fit in the range 0 to 255.
    /// </summary>
    class StatOnuLinkRxDescriptor : EnumDescriptor<StatOnuLinkRx, byte>
    {
        /// <summary>
        /// The first string matches the enumeration type name StatOnuLinkRx. The trailing false is
        /// passed to the base unchanged, and its effect is defined in EnumDescriptor.
        /// </summary>
        public StatOnuLinkRxDescriptor() : base("StatOnuLinkRx", "Stat ONU Link Rx", "Statistic elements for the 'OnuLinkRx' group", Categories.Statistics, false)
        {
        }

        /// <summary>
        /// Each call builds and returns a new array, so callers never share one instance. Entries
        /// are listed in ascending order of their numeric code.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Codes 1 to 26 are the individual receive counters, and they run without gaps after
            // None at 0. The value 255, the largest a byte can hold, is kept for All, which
            // requests every counter in the group. Any entry added here needs a code not already
            // in use that still fits in a byte.
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("None", "None", "Common to all groups, this indicates 'not processed'", 0),
                new EnumEntryDescriptor<byte>("Bytes", "Bytes", "Number of received “good�?bytes", 1),
                new EnumEntryDescriptor<byte>("Frames", "Frames", "Number of received “good�?packets", 2),
                new EnumEntryDescriptor<byte>("UnicastFrames", "Unicast Frames", "Unicast Frames received", 3),
                new EnumEntryDescriptor<byte>("MulticastFrames", "Multicast Frames", "Multicast Frames received", 4),
                new EnumEntryDescriptor<byte>("BroadcastFrames", "Broadcast Frames", "Broadcast Frames received", 5),
                new EnumEntryDescriptor<byte>("Rx64ByteFrames", "Rx64 Byte Frames", "Number of 64 byte packets received", 6),
                new EnumEntryDescriptor<byte>("Rx65_127ByteFrames", "Rx65_127 Byte Frames", "Number of packets received with size 65 to 127 bytes", 7),
                new EnumEntryDescriptor<byte>("Rx128_255ByteFrames", "Rx128_255 Byte Frames", "Number of packets received with size 128 to 255 bytes", 8),
                new EnumEntryDescriptor<byte>("Rx256_511ByteFrames", "Rx256_511 Byte Frames", "Number of packets received with size 256 to 511 bytes", 9),
                new EnumEntryDescriptor<byte>("Rx511_1023ByteFrames", "Rx511_1023 Byte Frames", "Number of packets received with size 512 to 1023 bytes", 10),
                new EnumEntryDescriptor<byte>("Rx1024_1518ByteFrames", "Rx1024_1518 Byte Frames", "Number of packets received with size 1024 to 1518 bytes", 11),
                new EnumEntryDescriptor<byte>("Greater1518ByteFrames", "Greater1518 Byte Frames", "Number of packets received with size greater than 1518 bytes", 12),
                new EnumEntryDescriptor<byte>("UndersizeFrames", "Undersize Frames", "Undersized frames received", 13),
                new EnumEntryDescriptor<byte>("FcsErrors", "Fcs Errors", "Number of received packet errors", 14),
                new EnumEntryDescriptor<byte>("DroppedBytes", "Dropped Bytes", "Bytes dropped", 15),
                new EnumEntryDescriptor<byte>("DroppedFrames", "Dropped Frames", "Frames dropped", 16),
                new EnumEntryDescriptor<byte>("DelayedBytes", "Delayed Bytes", "Bytes delayed", 17),
                new EnumEntryDescriptor<byte>("DelayMax", "Delay Max", "Maximum delay", 18),
                new EnumEntryDescriptor<byte>("DelayThresh", "Delay Thresh", "Delay threshold", 19),
                new EnumEntryDescriptor<byte>("OamFrames", "Oam Frames", "OAM frames received", 20),
                new EnumEntryDescriptor<byte>("ErrFrames", "Err Frames", "Errored frames received", 21),
                new EnumEntryDescriptor<byte>("ErrFramePeriods", "Err Frame Periods", "Errored frame periods", 22),
                new EnumEntryDescriptor<byte>("ErrFrameSummary", "Err Frame Summary", "Errored frame summary", 23),
                new EnumEntryDescriptor<byte>("MpcpGates", "Mpcp Gates", "MPCP gates received", 24),
                new EnumEntryDescriptor<byte>("MpcpRegister", "Mpcp Register", "MPCP register frames received", 25),
                new EnumEntryDescriptor<byte>("LineCodeErr", "Line Code Err", "Line code errors received", 26),
                new EnumEntryDescriptor<byte>("All", "All", "Common to all groups, this indicates 'report all stats in this group'", 255),
            };
        }
    }
}
