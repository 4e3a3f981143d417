/*
 * Describes the StatNniRx enumeration for the message framework. Each entry pairs a member name, a
 * display name, a description and a byte value, which gives tooling a readable list of the
 * receive-side statistics in the NniRx group.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  internal class StatNniRxDescriptor : EnumDescriptor<StatNniRx, byte>
  {
    public StatNniRxDescriptor()
      : base("StatNniRx", "Stat Nni Rx", "Statistic elements for the 'NniRx' group", Categories.Statistics, false)
    { }

    /// <summary>
    /// Builds a new array on every call, so no caller can alter a list that another caller holds.
    /// </summary>
    public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
    {
      // Values 0 (None) and 0xff (All) are the markers shared by every group. Values 1 to 19 are
      // contiguous, with 6 to 12 splitting received frames into size buckets and 13 to 19 covering
      // undersize, oversize, CRC, pause, alignment, errored-byte and line-code counts. Between 19
      // and 0xff (255) there are no entries, so a byte such as 20 matches no listed value.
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
        new EnumEntryDescriptor<byte>("UndersizeFrames", "Undersize Frames", "Number of runt frames received", 13),
        new EnumEntryDescriptor<byte>("OversizeFrames", "Oversize Frames", "Number of frames received with size greater than the maximum allowed size", 14),
        new EnumEntryDescriptor<byte>("CrcErrors", "Crc Errors", "Number of frames received with a CRC-32 error", 15),
        new EnumEntryDescriptor<byte>("PauseFrames", "Pause Frames", "Number of PAUSE frames received", 16),
        new EnumEntryDescriptor<byte>("AlignError", "Align Error", "Number of frames received with an alignment error", 17),
        new EnumEntryDescriptor<byte>("ErroredBytes", "Errored Bytes", "Number of errored bytes received, caused by alignement, CRC-32 or Max. Size", 18),
        new EnumEntryDescriptor<byte>("LineCodeErrors", "Line Code Errors", "Number of code errors received", 19),
        new EnumEntryDescriptor<byte>("All", "All", "Common to all groups, this indicates 'report all stats in this group'", 0xff),
      };
    }
  }
}
