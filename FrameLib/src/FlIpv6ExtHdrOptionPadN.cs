namespace FrameLib
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.IO;

    public class FlIpv6ExtHdrOptionPadN : FlIpv6ExtHdrOption
    {
        public Byte OptionLength { get; private set; }
        public List<Byte> Padding { get; private set; }

        public FlIpv6ExtHdrOptionPadN() : this(new Byte[] { }) { }
        public FlIpv6ExtHdrOptionPadN(Byte[] padding)
        {
            this.Type = FlIpv6ExtHdrOptionType.PadN;
            // The length byte is taken from the array, so padding over 255 bytes truncates the
            // stored length.
            this.OptionLength = (Byte)padding.Length;
            this.Padding = new List<byte>(padding);
        }

        public FlIpv6ExtHdrOptionPadN(BinaryReader b) : this()
        {
            this.Unpack(b);
        }

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            b.Write(this.OptionLength);
            b.Write(this.Padding.ToArray());
        }

        public override void Unpack(BinaryReader b)
        {
            base.Unpack(b);
            // The length byte read here sets how many padding bytes follow, and the list is
            // replaced rather than appended to.
            this.OptionLength = b.ReadByte();
            this.Padding.Clear();
            this.Padding.AddRange(b.ReadBytes(this.OptionLength));
        }
    }
}
