/*
 * Describes the byte-valued StatOnuEponRx enum to the message framework. The constructor gives its
 * short and long names, its description and the Statistics category, and marks it as not a flags
 * enum. GetEntries lists one entry descriptor per enum member, each with its names, description
 * and wire value.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  // This is for the 'StatOnuEponRx' enum.
  internal class StatOnuEponRxDescriptor : EnumDescriptor<StatOnuEponRx, byte>
  {
    /// <summary>
    /// isFlags false marks the values as distinct members rather than bits to be OR-ed together, so
    /// each byte stands for one statistic.
    /// </summary>
    public StatOnuEponRxDescriptor()
      : base(
          shortName: "StatOnuEponRx",
          longName: "Stat ONU EPON Rx",
          description: "Statistic elements for the 'OnuEponRx' group",
          category: Categories.Statistics,
          isFlags: false
          )
    { }

    /// <summary>
    /// Entries run in ascending value order, from None at 0x00 through LaserPower at 0x17, then All
    /// at 0xFF. None and All carry descriptions saying they are shared by every statistic group,
    /// not just this one.
    /// </summary>
    public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
    {
      // The explicit length of 25 must equal the number of initializers or the code will not
      // compile, so adding or removing an entry means changing it too. The values 0x00 to 0x17
      // have no gaps, with 0xFF kept apart for All.
      EnumEntryDescriptor<byte>[] list = new EnumEntryDescriptor<byte>[25]
      {

        new EnumEntryDescriptor<byte>(shortName:"None", longName:"None", description:"Common to all groups, this indicates 'not processed'", value:0x00),
        new EnumEntryDescriptor<byte>(shortName:"Bytes", longName:"Bytes", description:"Number of bytes successfully received", value:0x01),
        new EnumEntryDescriptor<byte>(shortName:"Frames", longName:"Frames", description:"Number of packets received (Unicast + Multiccast + Broadcast)", value:0x02),
        new EnumEntryDescriptor<byte>(shortName:"UnicastFrames", longName:"Unicast Frames", description:"Unicast Frames received", value:0x03),
        new EnumEntryDescriptor<byte>(shortName:"MulticastFrames", longName:"Multicast Frames", description:"Multicast Frames received", value:0x04),
        new EnumEntryDescriptor<byte>(shortName:"BroadcastFrames", longName:"Broadcast Frames", description:"Broadcast Frames received", value:0x05),
        new EnumEntryDescriptor<byte>(shortName:"Rx64ByteFrames", longName:"Rx64 Byte Frames", description:"Number of 64 byte packets received", value:0x06),
        new EnumEntryDescriptor<byte>(shortName:"Rx65_127ByteFrames", longName:"Rx65_127 Byte Frames", description:"Number of packets received with size 65 to 127 bytes", value:0x07),
        new EnumEntryDescriptor<byte>(shortName:"Rx128_255ByteFrames", longName:"Rx128_255 Byte Frames", description:"Number of packets received with size 128 to 255 bytes", value:0x08),
        new EnumEntryDescriptor<byte>(shortName:"Rx256_511ByteFrames", longName:"Rx256_511 Byte Frames", description:"Number of packets received with size 256 to 511 bytes", value:0x09),
        new EnumEntryDescriptor<byte>(shortName:"Rx511_1023ByteFrames", longName:"Rx511_1023 Byte Frames", description:"Number of packets received with size 512 to 1023 bytes", value:0x0A),
        new EnumEntryDescriptor<byte>(shortName:"Rx1024_1518ByteFrames", longName:"Rx1024_1518 Byte Frames", description:"Number of packets received with size 1024 to 1518 bytes", value:0x0B),
        new EnumEntryDescriptor<byte>(shortName:"Greater1518ByteFrames", longName:"Greater1518 Byte Frames", description:"Number of packets received with size greater than 1518 bytes", value:0x0C),
        new EnumEntryDescriptor<byte>(shortName:"UndersizeFrames", longName:"Undersize Frames", description:"Undersized frames received", value:0x0D),
        new EnumEntryDescriptor<byte>(shortName:"FcsErrors", longName:"Fcs Errors", description:"FCS errors received", value:0x0E),
        new EnumEntryDescriptor<byte>(shortName:"Crc8Errors", longName:"Crc8 Errors", description:"Number of received CRC-8 errors", value:0x0F),
        new EnumEntryDescriptor<byte>(shortName:"LineCodeErr", longName:"Line Code Err", description:"Line code errors received", value:0x10),
        new EnumEntryDescriptor<byte>(shortName:"DroppedBytes", longName:"Dropped Bytes", description:"Bytes dropped", value:0x11),
        new EnumEntryDescriptor<byte>(shortName:"DroppedFrames", longName:"Dropped Frames", description:"Frames dropped", value:0x12),
        new EnumEntryDescriptor<byte>(shortName:"DelayedBytes", longName:"Delayed Bytes", description:"Bytes delayed", value:0x13),
        new EnumEntryDescriptor<byte>(shortName:"DelayMax", longName:"Delay Max", description:"Maximum delay", value:0x14),
        new EnumEntryDescriptor<byte>(shortName:"DelayThresh", longName:"Delay Thresh", description:"Delay threshold", value:0x15),
        new EnumEntryDescriptor<byte>(shortName:"ErrFrames", longName:"Err Frames", description:"Errored frames", value:0x16),
        new EnumEntryDescriptor<byte>(shortName:"LaserPower", longName:"Laser Power", description:"Laser power", value:0x17),
        new EnumEntryDescriptor<byte>(shortName:"All", longName:"All", description:"Common to all groups, this indicates 'report all stats in this group'", value:0xFF)
      };

      // A new array is built on every call, so a caller that changes it does not affect later
      // calls.
      return list;
    }

  }

}
