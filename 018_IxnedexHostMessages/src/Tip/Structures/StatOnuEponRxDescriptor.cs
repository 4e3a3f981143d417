using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  // This is for the 'StatOnuEponRx' enum.
  internal class StatOnuEponRxDescriptor : EnumDescriptor<StatOnuEponRx, byte>
  {
    /// <summary>
    /// The stat selectors are single byte codes with no flags, so each value picks exactly one
    /// counter.
    /// </summary>
    public StatOnuEponRxDescriptor()
      : base(
          tag: "StatOnuEponRx",
          title: "Stat ONU EPON Rx",
          description: "Statistic elements for the 'OnuEponRx' group",
          category: Categories.Statistics,
          enumIsFlags: false
          )
    { }

    /// <summary>
    /// Codes 0x01 to 0x17 are contiguous counters in this group. 0x00 and 0xFF are shared by all
    /// groups and mean "not processed" and "report all", so code that walks the counters should
    /// skip those two.
    /// </summary>
    public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
    {
      // The array size must stay equal to the number of entries: 23 counters plus None and All
      // make 25. Adding an entry without raising the size will not compile.
      EnumEntryDescriptor<byte>[] list = new EnumEntryDescriptor<byte>[25]
      {

        new EnumEntryDescriptor<byte>(tag:"None", title:"None", description:"Common to all groups, this indicates 'not processed'", val:0x00),
        new EnumEntryDescriptor<byte>(tag:"Bytes", title:"Bytes", description:"Number of bytes successfully received", val:0x01),
        new EnumEntryDescriptor<byte>(tag:"Frames", title:"Frames", description:"Number of packets received (Unicast + Multiccast + Broadcast)", val:0x02),
        new EnumEntryDescriptor<byte>(tag:"UnicastFrames", title:"Unicast Frames", description:"Unicast Frames received", val:0x03),
        new EnumEntryDescriptor<byte>(tag:"MulticastFrames", title:"Multicast Frames", description:"Multicast Frames received", val:0x04),
        new EnumEntryDescriptor<byte>(tag:"BroadcastFrames", title:"Broadcast Frames", description:"Broadcast Frames received", val:0x05),
        new EnumEntryDescriptor<byte>(tag:"Rx64ByteFrames", title:"Rx64 Byte Frames", description:"Number of 64 byte packets received", val:0x06),
        new EnumEntryDescriptor<byte>(tag:"Rx65_127ByteFrames", title:"Rx65_127 Byte Frames", description:"Number of packets received with size 65 to 127 bytes", val:0x07),
        new EnumEntryDescriptor<byte>(tag:"Rx128_255ByteFrames", title:"Rx128_255 Byte Frames", description:"Number of packets received with size 128 to 255 bytes", val:0x08),
        new EnumEntryDescriptor<byte>(tag:"Rx256_511ByteFrames", title:"Rx256_511 Byte Frames", description:"Number of packets received with size 256 to 511 bytes", val:0x09),
        new EnumEntryDescriptor<byte>(tag:"Rx511_1023ByteFrames", title:"Rx511_1023 Byte Frames", description:"Number of packets received with size 512 to 1023 bytes", val:0x0A),
        new EnumEntryDescriptor<byte>(tag:"Rx1024_1518ByteFrames", title:"Rx1024_1518 Byte Frames", description:"Number of packets received with size 1024 to 1518 bytes", val:0x0B),
        new EnumEntryDescriptor<byte>(tag:"Greater1518ByteFrames", title:"Greater1518 Byte Frames", description:"Number of packets received with size greater than 1518 bytes", val:0x0C),
        new EnumEntryDescriptor<byte>(tag:"UndersizeFrames", title:"Undersize Frames", description:"Undersized frames received", val:0x0D),
        new EnumEntryDescriptor<byte>(tag:"FcsErrors", title:"Fcs Errors", description:"FCS errors received", val:0x0E),
        new EnumEntryDescriptor<byte>(tag:"Crc8Errors", title:"Crc8 Errors", description:"Number of received CRC-8 errors", val:0x0F),
        new EnumEntryDescriptor<byte>(tag:"LineCodeErr", title:"Line Code Err", description:"Line code errors received", val:0x10),
        new EnumEntryDescriptor<byte>(tag:"DroppedBytes", title:"Dropped Bytes", description:"Bytes dropped", val:0x11),
        new EnumEntryDescriptor<byte>(tag:"DroppedFrames", title:"Dropped Frames", description:"Frames dropped", val:0x12),
        new EnumEntryDescriptor<byte>(tag:"DelayedBytes", title:"Delayed Bytes", description:"Bytes delayed", val:0x13),
        new EnumEntryDescriptor<byte>(tag:"DelayMax", title:"Delay Max", description:"Maximum delay", val:0x14),
        new EnumEntryDescriptor<byte>(tag:"DelayThresh", title:"Delay Thresh", description:"Delay threshold", val:0x15),
        new EnumEntryDescriptor<byte>(tag:"ErrFrames", title:"Err Frames", description:"Errored frames", val:0x16),
        new EnumEntryDescriptor<byte>(tag:"LaserPower", title:"Laser Power", description:"Laser power", val:0x17),
        new EnumEntryDescriptor<byte>(tag:"All", title:"All", description:"Common to all groups, this indicates 'report all stats in this group'", val:0xFF)
      };

      return list;
    }

  }

}
