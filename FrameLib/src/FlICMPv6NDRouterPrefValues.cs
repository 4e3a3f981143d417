namespace FrameLib
{
    /// <summary> Defined values for the options to set the router preferance in an ICMPv6 neighbor discovery router advertisement </summary>
    public enum FLICMPv6NDRouterPrefValues : byte
    {
        /// <summary>
        /// The wire values are not in order of preference: 01 is high, 00 medium and 11 low.
        /// </summary>
        High = 0x01,
        Medium = 0x00,
        Low = 0x03
    }
}
