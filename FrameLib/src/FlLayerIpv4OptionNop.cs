namespace FrameLib
{
    /// <summary>
    /// The single-byte no-operation option, used to align the options that follow.
    /// </summary>
    public class FlLayerIpv4OptionNop : FlLayerIpv4OptionsBase
    {
        public FlLayerIpv4OptionNop()
        {
            Type = new FlIpv4OptionType(false, Ipv4OptionClass.Control, Ipv4OptionNumber.NoOperation);
        }

        public FlLayerIpv4OptionNop(System.IO.BinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public FlIpv4OptionType Type { get; set; }

        public override void Pack(System.IO.BinaryWriter b)
        {
            Type.Pack(b);
        }

        public void Unpack(System.IO.BinaryReader b)
        {
            Type.Unpack(b);
        }
    }
}
