using System.ComponentModel;
using System.IO;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// ARP for IPv4 over Ethernet (see the layout in FlFrameArp.cs): 6-byte hardware addresses and
    /// 4-byte protocol addresses.
    /// </summary>
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public class FlLayerArp : FlLayer
    {
        public ushort HardwareType { get; set; }

        public ushort ProtocolType { get; set; }

        public byte HardwareLength { get; set; }

        public byte ProtocolLength { get; set; }

        public FlArpOpCodes OpCode { get; set; }

        public MacAddress SenderMac { get; set; }

        public IpAddress SenderIp { get; set; }

        public MacAddress DestinationMac { get; set; }

        public IpAddress DestinationIp { get; set; }

        public FlLayerArp()
        {
            SenderMac = new MacAddress();
            SenderIp = new IpAddress();
            DestinationMac = new MacAddress();
            DestinationIp = new IpAddress();
        }

        public override void Pack(BinaryWriter b)
        {
            b.Write(HardwareType);
            b.Write(ProtocolType);
            b.Write(HardwareLength);
            b.Write(ProtocolLength);
            b.Write((ushort)OpCode);
            SenderMac.Pack(b);
            SenderIp.Pack(b);
            DestinationMac.Pack(b);
            DestinationIp.Pack(b);
        }

        public override void Unpack(BinaryReader b)
        {
            HardwareType = b.ReadUInt16();
            ProtocolType = b.ReadUInt16();
            HardwareLength = b.ReadByte();
            ProtocolLength = b.ReadByte();
            OpCode = (FlArpOpCodes)b.ReadUInt16();
            SenderMac.Unpack(b);
            SenderIp.Unpack(b);
            DestinationMac.Unpack(b);
            DestinationIp.Unpack(b);
        }
    }
}
