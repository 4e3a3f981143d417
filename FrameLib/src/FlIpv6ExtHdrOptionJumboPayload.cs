using System.IO;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Hop-by-hop option carrying a 32-bit payload length. Its option length is fixed at 4, the
    /// size of JumboLength.
    /// </summary>
    public class FlIpv6ExtHdrOptionJumboPayload : FlIpv6ExtHdrOption
    {
        public byte OptionLength { get; set; }

        public uint JumboLength { get; set; }

        public FlIpv6ExtHdrOptionJumboPayload()
            : this(0) { }

        public FlIpv6ExtHdrOptionJumboPayload(uint jumboLength)
        {
            OptionLength = 4;
            Type = FlIpv6ExtHdrOptionType.JumboPayload;
            JumboLength = jumboLength;
        }

        public FlIpv6ExtHdrOptionJumboPayload(BinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            b.Write(OptionLength);
            b.Write(JumboLength);
        }

        public override void Unpack(BinaryReader b)
        {
            base.Unpack(b);
            OptionLength = b.ReadByte();
            // Any other length would misalign every option that follows, so the frame is rejected
            // here.
            if (OptionLength != 4) {
                throw new FrameLibException("Invalid option length " + OptionLength);
            }
            JumboLength = b.ReadUInt32();
        }
    }
}
