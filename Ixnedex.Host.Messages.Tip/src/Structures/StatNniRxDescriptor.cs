/*
 * Describes the counter selectors of the NniRx statistics group by overriding
 * EnumDescriptor<StatNniRx, byte>. It supplies constant names and a description, the Statistics
 * category, a false Flags value, and a table that pairs each StatNniRx member name with a display
 * name, a description and a byte code. The codes run 0x00 through 0x13 with no gaps and end with
 * 0xff, 21 entries in all. No member keeps state, so every call returns the same text and an equal
 * table.
 */
using System;
using System.Collections.Generic;
using System .Text;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Sealed and internal, with no fields; every override returns a constant or newly built data,
    /// so any instance behaves like any other.
    /// </summary>
    internal sealed class StatNniRxDescriptor : EnumDescriptor<StatNniRx, byte>
    {
        public override string ShortName
        {
            // Matches the enum type argument's name exactly, and the first argument of each entry
            // follows the same unspaced form.
            get { return "StatNniRx"; }
        }

        public override string LongName
        {
            get { return "Stat Nni Rx"; }
        }

        public override string Description
        {
            // The quoted group name is ShortName with its Stat prefix removed.
            get { return "Statistic elements for the 'NniRx' group"; }
        }

        public override ICategory Category
        {
            get { return Categories.Statistics; }
        }

        public override bool Flags
        {
            // The codes are plain sequence numbers, not single bits: 0x03 equals 0x01 | 0x02, so
            // Unicast Frames could not be told apart from Bytes together with Frames if the values
            // were read as a bit set.
            get { return false; }
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Each call allocates a new array, so callers never share one. Codes 0x06 to 0x0c
            // follow frame size upward, going by their descriptions, so the 128 to 255 byte
            // bucket, third in that run, sits at 0x06 + 2 = 0x08. A new counter would take the
            // next free code, 0x14, keeping 0xff last; codes 0x14 to 0xfe have no entry here.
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
                new EnumEntryDescriptor<byte>("UndersizeFrames", "Undersize Frames", "Number of runt frames received", (byte)0x0d),
                new EnumEntryDescriptor<byte>("OversizeFrames", "Oversize Frames", "Number of frames received with size greater than the maximum allowed size", (byte)0x0e),
                new EnumEntryDescriptor<byte>("CrcErrors", "Crc Errors", "Number of frames received with a CRC-32 error", (byte)0x0f),
                new EnumEntryDescriptor<byte>("PauseFrames", "Pause Frames", "Number of PAUSE frames received", (byte)0x10),
                new EnumEntryDescriptor<byte>("AlignError", "Align Error", "Number of frames received with an alignment error", (byte)0x11),
                new EnumEntryDescriptor<byte>("ErroredBytes", "Errored Bytes", "Number of errored bytes received, caused by alignement, CRC-32 or Max. Size", (byte)0x12),
                new EnumEntryDescriptor<byte>("LineCodeErrors", "Line Code Errors", "Number of code errors received", (byte)0x13),
                new EnumEntryDescriptor<byte>("All", "All", "Common to all groups, this indicates 'report all stats in this group'", (byte)0xff)
            };
        }
    }
}
