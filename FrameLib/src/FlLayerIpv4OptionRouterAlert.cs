namespace FrameLib
{
    using System;
    using System.IO;

    public class FlLayerIpv4OptionRouterAlert : FlLayerIpv4OptionsBase
    {
        public FlIpv4OptionType Type { get; set; }
        public byte Length { get; set; }
        public FlRouterAlert RouterAlert { get; set; }

        public FlLayerIpv4OptionRouterAlert()
            : this(0x0000)
        {
        }

        public FlLayerIpv4OptionRouterAlert(FlRouterAlert ra)
        {
            this.Type = new FlIpv4OptionType(true, Ipv4OptionClass.Control, Ipv4OptionNumber.RouterAlert);
            // Four bytes: type, length and a 16-bit value.
            this.Length = 0x04;
            this.RouterAlert = ra;
        }

        public FlLayerIpv4OptionRouterAlert(BinaryReader b)
            :this()
        {
            this.Unpack(b);
        }

        public override void Pack(BinaryWriter b)
        {
            this.Type.Pack(b);
            b.Write(this.Length);
            // The enum is written as 16 bits to fill the two value bytes.
            b.Write((UInt16)this.RouterAlert);
        }

        public void Unpack(BinaryReader b)
        {
            this.Type.Unpack(b);
            this.Length = b.ReadByte();
            this.RouterAlert = (FlRouterAlert)b.ReadUInt16();
        }
    }
}
