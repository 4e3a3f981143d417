using System.IO;

namespace FrameLib
{
    /// <summary>
    /// Fragment extension header: the base header fields, then the offset word, then a 32-bit
    /// identification.
    /// </summary>
    public class FlIpv6ExtHdrFragmentHeader : FlIpv6ExtHdr
    {
        public FlIpv6ExtHdrFragmentOffset Offset { get; set; }

        public uint Id { get; set; }

        public FlIpv6ExtHdrFragmentHeader()
        {
            Offset = new FlIpv6ExtHdrFragmentOffset();
            // The default next header is a routing header. Callers must change it for other
            // payloads.
            NextType = IpProtocol.Ipv6RoutingHeader;
        }

        public FlIpv6ExtHdrFragmentHeader(BinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            Offset.Pack(b);
            b.Write(Id);
        }

        public override void Unpack(BinaryReader b)
        {
            base.Unpack(b);
            Offset.Unpack(b);
            Id = b.ReadUInt32();
        }
    }
}
