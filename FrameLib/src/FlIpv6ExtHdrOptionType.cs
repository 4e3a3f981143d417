namespace FrameLib
{
    //http://www.networksorcery.com/enp/protocol/ipv6ext.htm

    /// <summary>
    /// Ipv6 or Mobile IPv6 destination option types
    /// </summary>
    public enum FlIpv6ExtHdrOptionType : byte
    {
        Pad1 = 0,
        PadN = 1,
        /// <summary>
        /// Members are not in numeric order; JumboPayload 194 and HomeAddress 201 lie in the high
        /// range.
        /// </summary>
        JumboPayload = 194,
        TunnelEncapsulationLimit = 4,
        RouterAlert = 5,
        QuickStart = 6,
        HomeAddress = 201
    };
}
