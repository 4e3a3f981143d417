/*
 * Describes the byte-backed StatLinkRx enumeration to the message framework under the Statistics
 * category. Each statistic gets a display name, a description and its byte value. GetEntries
 * builds a fresh array of these entries on every call.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// The second type argument, byte, sets the storage type of the values listed below, which is
    /// why every entry is built with a byte value.
    /// </summary>
    internal class StatLinkRxDescriptor : EnumDescriptor<StatLinkRx, byte>
    {
        /// <summary>
        /// The name, display name and description passed here describe the enumeration as a whole;
        /// the text for each value lives in GetEntries.
        /// </summary>
        public StatLinkRxDescriptor() : base("StatLinkRx", "Stat Link Rx", @"Statistic elements for the 'LinkRx' group", Categories.Statistics)
        {
        }

        /// <summary>
        /// Entries come in ascending value order: 0 for None, then 1 through 28 with no gaps for
        /// the individual statistics, then 255 for All.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Every value must fit in 0 to 255 because each entry is an EnumEntryDescriptor<byte>.
            // All already takes 255, the largest byte, so a new statistic fits between 29 and 254
            // without reusing an existing value. The first string of each entry has no spaces and
            // the second splits it into words; for example, value 7 pairs Rx65_127ByteFrames with
            // Rx65_127 Byte Frames.
            return new EnumEntryDescriptor<byte>[] {
            new EnumEntryDescriptor<byte>("None", "None", @"Common to all groups, this indicates 'not processed'", 0),
            new EnumEntryDescriptor<byte>("Bytes", "Bytes", @"Number of received “good�?bytes", 1),
            new EnumEntryDescriptor<byte>("Frames", "Frames", @"Number of received “good�?packets", 2),
            new EnumEntryDescriptor<byte>("UnicastFrames", "Unicast Frames", @"Unicast Frames received", 3),
            new EnumEntryDescriptor<byte>("MulticastFrames", "Multicast Frames", @"Multicast Frames received", 4),
            new EnumEntryDescriptor<byte>("BroadcastFrames", "Broadcast Frames", @"Broadcast Frames received", 5),
            new EnumEntryDescriptor<byte>("Rx64ByteFrames", "Rx64 Byte Frames", @"Number of 64 byte packets received", 6),
            new EnumEntryDescriptor<byte>("Rx65_127ByteFrames", "Rx65_127 Byte Frames", @"Number of packets received with size 65 to 127 bytes", 7),
            new EnumEntryDescriptor<byte>("Rx128_255ByteFrames", "Rx128_255 Byte Frames", @"Number of packets received with size 128 to 255 bytes", 8),
            new EnumEntryDescriptor<byte>("Rx256_511ByteFrames", "Rx256_511 Byte Frames", @"Number of packets received with size 256 to 511 bytes", 9),
            new EnumEntryDescriptor<byte>("Rx511_1023ByteFrames", "Rx511_1023 Byte Frames", @"Number of packets received with size 512 to 1023 bytes", 10),
            new EnumEntryDescriptor<byte>("Rx1024_1518ByteFrames", "Rx1024_1518 Byte Frames", @"Number of packets received with size 1024 to 1518 bytes", 11),
            new EnumEntryDescriptor<byte>("Greater1518ByteFrames", "Greater1518 Byte Frames", @"Number of packets received with size greater than 1518 bytes", 12),
            new EnumEntryDescriptor<byte>("UndersizeFrames", "Undersize Frames", @"Number of runt frames received", 13),
            new EnumEntryDescriptor<byte>("OversizeFrames", "Oversize Frames", @"Number of frames received with size greater than the maximum allowed size", 14),
            new EnumEntryDescriptor<byte>("FcsErrors", "Fcs Errors", @"Number of frames received with an FCS error", 15),
            new EnumEntryDescriptor<byte>("LineCodeErrors", "Line Code Errors", @"Line code errors received", 16),
            new EnumEntryDescriptor<byte>("MpcpFrames", "Mpcp Frames", @"Number of MPCP frames received", 17),
            new EnumEntryDescriptor<byte>("MpcpBytes", "Mpcp Bytes", @"Bytes received for MPCP frames", 18),
            new EnumEntryDescriptor<byte>("MpcpRegisterReq", "Mpcp Register Req", @"MPCP register requests received (always 1)", 19),
            new EnumEntryDescriptor<byte>("MpcpRegisterAck", "Mpcp Register Ack", @"MPCP register ACKs received (always 1)", 20),
            new EnumEntryDescriptor<byte>("ReportFrames", "Report Frames", @"Number of Report Frames received", 21),
            new EnumEntryDescriptor<byte>("ReportBytes", "Report Bytes", @"Bytes received for REPORT frames", 22),
            new EnumEntryDescriptor<byte>("OamFrames", "Oam Frames", @"Number of OAM frames received", 23),
            new EnumEntryDescriptor<byte>("OamBytes", "Oam Bytes", @"Bytes received for OAM frames", 24),
            new EnumEntryDescriptor<byte>("MpcpRegisters", "Mpcp Registers", @"Number of MPCP register frames received (always 0)", 25),
            new EnumEntryDescriptor<byte>("MpcpGates", "Mpcp Gates", @"Number of MPCP gate frames received (always 0)", 26),
            new EnumEntryDescriptor<byte>("LineCodeErrorMax", "Line Code Error Max", @"Maximum number of line code errors", 27),
            new EnumEntryDescriptor<byte>("LaserPower", "Laser Power", "Laser power", 28),
            new EnumEntryDescriptor<byte>("All", "All", @"Common to all groups, this indicates 'report all stats in this group'", 255)
            };
        }
    }
}
