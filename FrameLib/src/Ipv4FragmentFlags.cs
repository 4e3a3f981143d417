namespace FrameLib
{
    //http://www.networksorcery.com/enp/protocol/ip.htm

    /// <summary>
    /// Flags for fragmentation
    /// </summary>
    public enum Ipv4FragmentFlags : ushort
    {
        /// <summary>
        /// Flags sit in the top bits of the 16-bit flags and offset word; mask them off to get the
        /// offset.
        /// </summary>
        MoreFragments   = 0x2000,
        DoNotFragment   = 0x4000,
    };
}
