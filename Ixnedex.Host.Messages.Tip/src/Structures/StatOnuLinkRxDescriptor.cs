/*
 * Describes the OnuLinkRx statistics group to EnumDescriptor<StatOnuLinkRx, byte>. It gives
 * constant names and a description, the Statistics category, Flags false, and the largest table in
 * this document, 28 entries. The codes 0x00 to 0x1a cover received traffic, frame-size buckets,
 * errors, drop and delay figures, and OAM and MPCP frame counts, followed by All at 0xff. The
 * class keeps no state, so the returned data depends only on the code shown.
 */
using System;
using System.Collections.Generic;
using System .Text;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Sealed, with no fields; each override returns fixed values or a new array.
    /// </summary>
    internal sealed class StatOnuLinkRxDescriptor : EnumDescriptor<StatOnuLinkRx, byte>
    {
        public override string ShortName
        {
            get { return "StatOnuLinkRx"; }
        }

        public override string LongName
        {
            // Keeps ONU capitalised, so it differs from a simple word split of ShortName.
            get { return "Stat ONU Link Rx"; }
        }

        public override string Description
        {
            // The group name in quotes is ShortName without its Stat prefix, as in every statistic
            // descriptor here.
            get { return "Statistic elements for the 'OnuLinkRx' group"; }
        }

        public override ICategory Category
        {
            get { return Categories.Statistics; }
        }

        public override bool Flags
        {
            // The codes count up from 0x00, so many of them are unions of others: 0x1a is 0x10 |
            // 0x08 | 0x02.
            get { return false; }
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Codes 0x00 to 0x0d match the NniRx names, and 0x0e, Fcs Errors, matches OnuEponRx.
            // After that the table has its own order, with Line Code Err last at 0x1a rather than
            // at 0x10 as in OnuEponRx. The size buckets 0x06 to 0x0c rise with frame size, so a
            // 1500 byte frame counts under 1024 to 1518, code 0x0b. The next free code is 0x1b,
            // and nothing from there up to 0xfe has an entry in this table.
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
                new EnumEntryDescriptor<byte>("Rx511_1023ByteFrames", "Rx511_1023 Byte Frames", "Number of packets received with size 512 to 1023 bytes", (byte)0x0a),
                new EnumEntryDescriptor<byte>("Rx1024_1518ByteFrames", "Rx1024_1518 Byte Frames", "Number of packets received with size 1024 to 1518 bytes", (byte)0x0b),
                new EnumEntryDescriptor<byte>("Greater1518ByteFrames", "Greater1518 Byte Frames", "Number of packets received with size greater than 1518 bytes", (byte)0x0c),
                new EnumEntryDescriptor<byte>("UndersizeFrames", "Undersize Frames", "Undersized frames received", (byte)0x0d),
                new EnumEntryDescriptor<byte>("FcsErrors", "Fcs Errors", "Number of received packet errors", (byte)0x0e),
                new EnumEntryDescriptor<byte>("DroppedBytes", "Dropped Bytes", "Bytes dropped", (byte)0x0f),
                new EnumEntryDescriptor<byte>("DroppedFrames", "Dropped Frames", "Frames dropped", (byte)0x10),
                new EnumEntryDescriptor<byte>("DelayedBytes", "Delayed Bytes", "Bytes delayed", (byte)0x11),
                new EnumEntryDescriptor<byte>("DelayMax", "Delay Max", "Maximum delay", (byte)0x12),
                new EnumEntryDescriptor<byte>("DelayThresh", "Delay Thresh", "Delay threshold", (byte)0x13),
                new EnumEntryDescriptor<byte>("OamFrames", "Oam Frames", "OAM frames received", (byte)0x14),
                new EnumEntryDescriptor<byte>("ErrFrames", "Err Frames", "Errored frames received", (byte)0x15),
                new EnumEntryDescriptor<byte>("ErrFramePeriods", "Err Frame Periods", "Errored frame periods", (byte)0x16),
                new EnumEntryDescriptor<byte>("ErrFrameSummary", "Err Frame Summary", "Errored frame summary", (byte)0x17),
                new EnumEntryDescriptor<byte>("MpcpGates", "Mpcp Gates", "MPCP gates received", (byte)0x18),
                new EnumEntryDescriptor<byte>("MpcpRegister", "Mpcp Register", "MPCP register frames received", (byte)0x19),
                new EnumEntryDescriptor<byte>("LineCodeErr", "Line Code Err", "Line code errors received", (byte)0x1a),
                new EnumEntryDescriptor<byte>("All", "All", "Common to all groups, this indicates 'report all stats in this group'", (byte)0xff)
            };
        }
    }
}
