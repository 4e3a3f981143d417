namespace FrameLib
{
    //http://www.networksorcery.com/enp/protocol/ipv6ext.htm

    /// <summary>
    /// Ipv6 or Mobile IPv6 routing header types
    /// </summary>
    public enum FlIpv6ExtHdrRoutingType : byte
    {
        /// <summary>
        /// Only routing type zero has a named member.
        /// </summary>
        Type0 = 0
    };
}
