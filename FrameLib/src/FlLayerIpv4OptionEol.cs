namespace FrameLib
{
    public class FlLayerIpv4OptionEol : FlLayerIpv4OptionsBase
    {
        #region Constructors


        /// <summary>
        /// Default constructor
        /// </summary>
        public FlLayerIpv4OptionEol()
        {
            // The EOL option is the single type byte, with no length or data following it.
            Type = new FlIpv4OptionType(false, Ipv4OptionClass.Control, Ipv4OptionNumber.EndOfOptionList);
        }

        public FlLayerIpv4OptionEol(System.IO.BinaryReader b)
            : this()
        {
            Unpack(b);
        }


        #endregion Constructors

        #region properties

        public FlIpv4OptionType Type { get; set; }

        #endregion properties

        #region functions

        /// <summary>
        /// Packs only the type byte, so this option always takes up one byte.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter b)
        {
            Type.Pack(b);
        }

        public void Unpack(System.IO.BinaryReader b)
        {
            Type.Unpack(b);
        }

        #endregion functions
    }
}
