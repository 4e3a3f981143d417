/*
 * Gives EnumDescriptor<StatOnuEponTx, byte> what it needs for the OnuEponTx statistics group:
 * constant names and description, the Statistics category, Flags false, and a 24-entry table. The
 * table maps each StatOnuEponTx member name to a display name, a description and a byte code. It
 * covers traffic counts, frame-size buckets, drop and delay figures, and laser readings, in codes
 * 0x00 to 0x16 followed by All at 0xff.
 */
using System;
using System.Collections.Generic;
using System .Text;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Holds no fields; all overrides return constants or freshly built data.
    /// </summary>
    internal sealed class StatOnuEponTxDescriptor : EnumDescriptor<StatOnuEponTx, byte>
    {
        public override string ShortName
        {
            get { return "StatOnuEponTx"; }
        }

        public override string LongName
        {
            // Writes ONU and EPON in capitals, while the entry display names only insert spaces
            // into the member names.
            get { return "Stat ONU EPON Tx"; }
        }

        public override string Description
        {
            get { return "Statistic elements for the 'OnuEponTx' group"; }
        }

        public override ICategory Category
        {
            // Every statistic descriptor in this document returns this same category.
            get { return Categories.Statistics; }
        }

        public override bool Flags
        {
            // Sequential codes rule out a bit-set reading: 0x16, Laser Temp, is 0x10 | 0x04 |
            // 0x02.
            get { return false; }
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Entries 0x00 to 0x0c repeat the NniTx table's names and descriptions; the rest are
            // specific to this group, with the four laser readings in the last codes, 0x13 to
            // 0x16. Dropped Bytes sits at 0x0d here against 0x11 in OnuEponRx, so the same name
            // does not imply the same code across groups. Because the array is rebuilt on each
            // call, changing a returned array leaves later results intact.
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
                new EnumEntryDescriptor<byte>("Tx511_1023ByteFrames", "Tx511_1023 Byte Frames", "Number of packets transmitted with size 512 to 1023 bytes", (byte)0x0a),
                new EnumEntryDescriptor<byte>("Tx1024_1518ByteFrames", "Tx1024_1518 Byte Frames", "Number of packets transmitted with size 1024 to 1518 bytes", (byte)0x0b),
                new EnumEntryDescriptor<byte>("Greater1518ByteFrames", "Greater1518 Byte Frames", "Number of packets transmitted with size greater than 1518 bytes", (byte)0x0c),
                new EnumEntryDescriptor<byte>("DroppedBytes", "Dropped Bytes", "Bytes dropped", (byte)0x0d),
                new EnumEntryDescriptor<byte>("DroppedFrames", "Dropped Frames", "Frames dropped", (byte)0x0e),
                new EnumEntryDescriptor<byte>("DelayedBytes", "Delayed Bytes", "Bytes delayed", (byte)0x0f),
                new EnumEntryDescriptor<byte>("DelayMax", "Delay Max", "Maximum delay", (byte)0x10),
                new EnumEntryDescriptor<byte>("DelayThresh", "Delay Thresh", "Delay threshold", (byte)0x11),
                new EnumEntryDescriptor<byte>("UnusedBytes", "Unused Bytes", "Unused bytes", (byte)0x12),
                new EnumEntryDescriptor<byte>("LaserPower", "Laser Power", "Laser power", (byte)0x13),
                new EnumEntryDescriptor<byte>("LaserVcc", "Laser Vcc", "Laser VCC", (byte)0x14),
                new EnumEntryDescriptor<byte>("LaserBias", "Laser Bias", "Laser bias", (byte)0x15),
                new EnumEntryDescriptor<byte>("LaserTemp", "Laser Temp", "Laser temperature", (byte)0x16),
                new EnumEntryDescriptor<byte>("All", "All", "Common to all groups, this indicates 'report all stats in this group'", (byte)0xff)
            };
        }
    }
}
