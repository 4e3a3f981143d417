using System.IO;

namespace FrameLib
{
    /// <summary>
    /// Tunnel encapsulation limit option (RFC 2473): one byte giving how many further levels of
    /// encapsulation are allowed. Its option length is fixed at 1.
    /// </summary>
    public class FlIpv6ExtHdrOptionTunnelEncapLim : FlIpv6ExtHdrOption
    {
        public byte OptionLength { get; set; }

        public byte Limit { get; set; }

        public FlIpv6ExtHdrOptionTunnelEncapLim()
        {
            OptionLength = 1;
            Type = FlIpv6ExtHdrOptionType.TunnelEncapsulationLimit;
        }

        public FlIpv6ExtHdrOptionTunnelEncapLim(BinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            b.Write(OptionLength);
            b.Write(Limit);
        }

        public override void Unpack(BinaryReader b)
        {
            base.Unpack(b);
            OptionLength = b.ReadByte();
            if (OptionLength != 1)
            {
                throw new FrameLibException("Invalid option length " + OptionLength);
            }
            Limit = b.ReadByte();
        }
    }
}
