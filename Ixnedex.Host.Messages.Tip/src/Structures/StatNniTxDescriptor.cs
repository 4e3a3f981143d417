/*
 * Supplies the metadata for the NniTx statistics group through EnumDescriptor<StatNniTx, byte>:
 * constant names and description, the Statistics category, Flags set to false, and an entry table.
 * Each entry carries a StatNniTx member name, a spaced display name, a description and a byte
 * code. The codes run 0x00 through 0x10 and then 0xff, 18 entries in all.
 */
using System;
using System.Collections.Generic;
using System .Text;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class StatNniTxDescriptor : EnumDescriptor<StatNniTx, byte>
    {
        public override string ShortName
        {
            get { return "StatNniTx"; }
        }

        public override string LongName
        {
            // Spaces the words of ShortName, the same way each entry's second argument spaces its
            // first, as in Tx64ByteFrames and Tx64 Byte Frames.
            get { return "Stat Nni Tx"; }
        }

        public override string Description
        {
            get { return "Statistic elements for the 'NniTx' group"; }
        }

        public override ICategory Category
        {
            get { return Categories.Statistics; }
        }

        public override bool Flags
        {
            // Entry codes count up by one, so they overlap as bits: 0x0f, Errored Bytes, equals
            // 0x01 | 0x02 | 0x04 | 0x08.
            get { return false; }
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Codes 0x00 to 0x0c name the same counters, in the same order, as the StatOnuEponTx
            // table in this document. From 0x0d the two tables part ways: 0x0d is Crc Gen here and
            // Dropped Bytes there, so a code is only meaningful alongside its group. For the same
            // reason, Pause Frames is 0x0e here but 0x10 in the NniRx table. A fresh array is
            // built on every call.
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
                new EnumEntryDescriptor<byte>("CrcGen", "Crc Gen", "Number of packets for which MAC generated CRC-32", (byte)0x0d),
                new EnumEntryDescriptor<byte>("PauseFrames", "Pause Frames", "Number of PAUSE frames transmitted", (byte)0x0e),
                new EnumEntryDescriptor<byte>("ErroredBytes", "Errored Bytes", "Bytes not transmitted – cause by collision or buffer underrun", (byte)0x0f),
                new EnumEntryDescriptor<byte>("BufferUnderrun", "Buffer Underrun", "Number of times the transmit buffer underran", (byte)0x10),
                new EnumEntryDescriptor<byte>("All", "All", "Common to all groups, this indicates 'report all stats in this group'", (byte)0xff)
            };
        }
    }
}
