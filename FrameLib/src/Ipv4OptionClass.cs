namespace FrameLib
{
    //http://www.networksorcery.com/enp/protocol/ip/option003.htm

    /// <summary>
    /// Class codes for Ipv4 Options
    /// </summary>
    public enum Ipv4OptionClass : byte
    {
        Control = 0,
        /// <summary>
        /// These are plain class numbers, not the bits as placed in the option type byte.
        /// </summary>
        Debug = 2,
    };
}
