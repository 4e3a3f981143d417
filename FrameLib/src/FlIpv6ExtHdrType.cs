namespace FrameLib
{
    //http://www.networksorcery.com/enp/protocol/ipv6ext.htm

    /// <summary>
    /// Ipv6 or Mobile IPv6 extension header types
    /// </summary>
    public enum FlIpv6ExtHdrType : byte
    {
        /// <summary>
        /// Values match the IPv6 extension members of IpProtocol, for example RoutingHeader 43
        /// equals 0x2b.
        /// </summary>
        HopByHop = 0,
        RoutingHeader = 43,
        FragmentHeader = 44,
        SecurityHeader = 50,
        AuthHeader = 51,
        DestinationOptions = 60,
        MobilityHeader = 135
    };
}
