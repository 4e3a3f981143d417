/*
 * Provides the enum metadata for the OnuEponRx statistics group by overriding
 * EnumDescriptor<StatOnuEponRx, byte>. The name, description, category and Flags members return
 * constants. GetEntries builds a new 25-entry table on each call, mapping StatOnuEponRx member
 * names to display names, descriptions and byte codes 0x00 through 0x17 plus 0xff. The None and
 * All entries carry the same text and codes as in the other statistic groups in this document.
 */
using System;
using System.Collections.Generic;
using System .Text;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Holds no fields; every override returns fixed values or a newly built array.
    /// </summary>
    internal sealed class StatOnuEponRxDescriptor : EnumDescriptor<StatOnuEponRx, byte>
    {
        public override string ShortName
        {
            get { return "StatOnuEponRx"; }
        }

        public override string LongName
        {
            // Keeps ONU and EPON in capitals rather than spacing ShortName word by word.
            get { return "Stat ONU EPON Rx"; }
        }

        public override string Description
        {
            get { return "Statistic elements for the 'OnuEponRx' group"; }
        }

        public override ICategory Category
        {
            get { return Categories.Statistics; }
        }

        public override bool Flags
        {
            // False fits the codes, which run in sequence: 0x17, Laser Power, is 0x10 | 0x07 and
            // would read as a mix of other entries if treated as bits.
            get { return false; }
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // The first fourteen entries, 0x00 to 0x0d, carry the same names as those of the NniRx
            // and OnuLinkRx tables, and Fcs Errors at 0x0e matches OnuLinkRx. From 0x0f, Crc8
            // Errors here, the layouts differ. Size buckets run 0x06 to 0x0c in rising size, so a
            // 100 byte frame falls in 65 to 127, code 0x07. Appending a counter would use 0x18 and
            // leave All at 0xff.
            return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("None", "None", "Common to all groups, this indicates 'not processed'", (byte)0x00),
                new EnumEntryDescriptor<byte>("Bytes", "Bytes", "Number of bytes successfully received", (byte)0x01),
                new EnumEntryDescriptor<byte>("Frames", "Frames", "Number of packets received (Unicast + Multiccast + Broadcast)", (byte)0x02),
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
                new EnumEntryDescriptor<byte>("FcsErrors", "Fcs Errors", "FCS errors received", (byte)0x0e),
                new EnumEntryDescriptor<byte>("Crc8Errors", "Crc8 Errors", "Number of received CRC-8 errors", (byte)0x0f),
                new EnumEntryDescriptor<byte>("LineCodeErr", "Line Code Err", "Line code errors received", (byte)0x10),
                new EnumEntryDescriptor<byte>("DroppedBytes", "Dropped Bytes", "Bytes dropped", (byte)0x11),
                new EnumEntryDescriptor<byte>("DroppedFrames", "Dropped Frames", "Frames dropped", (byte)0x12),
                new EnumEntryDescriptor<byte>("DelayedBytes", "Delayed Bytes", "Bytes delayed", (byte)0x13),
                new EnumEntryDescriptor<byte>("DelayMax", "Delay Max", "Maximum delay", (byte)0x14),
                new EnumEntryDescriptor<byte>("DelayThresh", "Delay Thresh", "Delay threshold", (byte)0x15),
                new EnumEntryDescriptor<byte>("ErrFrames", "Err Frames", "Errored frames", (byte)0x16),
                new EnumEntryDescriptor<byte>("LaserPower", "Laser Power", "Laser power", (byte)0x17),
                new EnumEntryDescriptor<byte>("All", "All", "Common to all groups, this indicates 'report all stats in this group'", (byte)0xff)
            };
        }
    }
}
