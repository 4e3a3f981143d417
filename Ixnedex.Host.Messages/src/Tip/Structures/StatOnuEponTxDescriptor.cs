/*
 * Lists the statistic codes of the ONU EPON transmit group for the message framework, each with a
 * name, display label, description and one-byte value. The values rise in steps of one from 0x00
 * to 0x16, then jump to 0xFF for the entry that asks for every statistic in the group.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class StatOnuEponTxDescriptor : EnumDescriptor<StatOnuEponTx, Byte>
    {
        public StatOnuEponTxDescriptor()
            : base("StatOnuEponTx", "Stat ONU EPON Tx", "Statistic elements for the 'OnuEponTx' group", Categories.Statistics, false)
        {
        }

        /// <summary>
        /// Builds a new array on each call, so a caller may keep or change the result without
        /// affecting later calls.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<Byte>> GetEntries()
        {
            // The size, 24, must equal the number of assignments below: 23 codes from 0x00 to
            // 0x16, plus All. A larger array would leave null entries, and a smaller one throws
            // IndexOutOfRangeException at the first extra assignment.
            EnumEntryDescriptor<Byte>[] retval = new EnumEntryDescriptor<Byte>[24];
            // None (0x00) and All (0xFF) are described as common to all statistic groups, not only
            // this one.
            retval[0] = new EnumEntryDescriptor<Byte>("None", "None", "Common to all groups, this indicates 'not processed'", (Byte)0x00);
            retval[1] = new EnumEntryDescriptor<Byte>("Bytes", "Bytes", "Number of bytes successfully transmitted", (Byte)0x01);
            retval[2] = new EnumEntryDescriptor<Byte>("Frames", "Frames", "Number of packets transmitted (Unicast + Multiccast + Broadcast)", (Byte)0x02);
            retval[3] = new EnumEntryDescriptor<Byte>("UnicastFrames", "Unicast Frames", "Number of Unicast frames transmitted", (Byte)0x03);
            retval[4] = new EnumEntryDescriptor<Byte>("MulticastFrames", "Multicast Frames", "Number of Multicast frames transmitted", (Byte)0x04);
            retval[5] = new EnumEntryDescriptor<Byte>("BroadcastFrames", "Broadcast Frames", "Number of Broadcast frames transmitted", (Byte)0x05);
            // From here to 0x0C, the size buckets split transmitted frames by length, from exactly
            // 64 bytes up to more than 1518.
            retval[6] = new EnumEntryDescriptor<Byte>("Tx64ByteFrames", "Tx64 Byte Frames", "Number of 64 byte packets transmitted", (Byte)0x06);
            retval[7] = new EnumEntryDescriptor<Byte>("Tx65_127ByteFrames", "Tx65_127 Byte Frames", "Number of packets transmitted with size 65 to 127 bytes", (Byte)0x07);
            retval[8] = new EnumEntryDescriptor<Byte>("Tx128_255ByteFrames", "Tx128_255 Byte Frames", "Number of packets transmitted with size 128 to 255 bytes", (Byte)0x08);
            retval[9] = new EnumEntryDescriptor<Byte>("Tx256_511ByteFrames", "Tx256_511 Byte Frames", "Number of packets transmitted with size 256 to 511 bytes", (Byte)0x09);
            retval[10] = new EnumEntryDescriptor<Byte>("Tx511_1023ByteFrames", "Tx511_1023 Byte Frames", "Number of packets transmitted with size 512 to 1023 bytes", (Byte)0x0A);
            retval[11] = new EnumEntryDescriptor<Byte>("Tx1024_1518ByteFrames", "Tx1024_1518 Byte Frames", "Number of packets transmitted with size 1024 to 1518 bytes", (Byte)0x0B);
            retval[12] = new EnumEntryDescriptor<Byte>("Greater1518ByteFrames", "Greater1518 Byte Frames", "Number of packets transmitted with size greater than 1518 bytes", (Byte)0x0C);
            // Dropped, delayed and unused counters follow, 0x0D to 0x12.
            retval[13] = new EnumEntryDescriptor<Byte>("DroppedBytes", "Dropped Bytes", "Bytes dropped", (Byte)0x0D);
            retval[14] = new EnumEntryDescriptor<Byte>("DroppedFrames", "Dropped Frames", "Frames dropped", (Byte)0x0E);
            retval[15] = new EnumEntryDescriptor<Byte>("DelayedBytes", "Delayed Bytes", "Bytes delayed", (Byte)0x0F);
            retval[16] = new EnumEntryDescriptor<Byte>("DelayMax", "Delay Max", "Maximum delay", (Byte)0x10);
            retval[17] = new EnumEntryDescriptor<Byte>("DelayThresh", "Delay Thresh", "Delay threshold", (Byte)0x11);
            retval[18] = new EnumEntryDescriptor<Byte>("UnusedBytes", "Unused Bytes", "Unused bytes", (Byte)0x12);
            // The last four counted codes, 0x13 to 0x16, cover laser readings instead of traffic
            // counts.
            retval[19] = new EnumEntryDescriptor<Byte>("LaserPower", "Laser Power", "Laser power", (Byte)0x13);
            retval[20] = new EnumEntryDescriptor<Byte>("LaserVcc", "Laser Vcc", "Laser VCC", (Byte)0x14);
            retval[21] = new EnumEntryDescriptor<Byte>("LaserBias", "Laser Bias", "Laser bias", (Byte)0x15);
            retval[22] = new EnumEntryDescriptor<Byte>("LaserTemp", "Laser Temp", "Laser temperature", (Byte)0x16);
            // 0xFF lies outside the contiguous range, so code that treats the values as 0 to 0x16
            // must handle All separately.
            retval[23] = new EnumEntryDescriptor<Byte>("All", "All", "Common to all groups, this indicates 'report all stats in this group'", (Byte)0xFF);
                return retval;
        }
    }

}
