namespace FrameLib
{
    //http://www.networksorcery.com/enp/protocol/ip.htm

    /// <summary>
    /// Well known IP protocols
    /// </summary>
    public enum IpProtocol : byte
    {
        Icmp                    = 0x01,
        Igmp                    = 0x02,
        Udp                     = 0x11,
        IcmpV6                  = 0x3a,
        /// <summary>
        /// Hop-by-hop is zero, so a zeroed next header byte reads as Ipv6HopByHop.
        /// </summary>
        Ipv6HopByHop            = 0x00,
        /// <summary>
        /// These IPv6 extension values equal those in FlIpv6ExtHdrType; keep both in step.
        /// </summary>
        Ipv6RoutingHeader       = 0x2b,
        Ipv6FragmentHeader      = 0x2c,
        Ipv6SecurityHeader      = 0x32,
        Ipv6AuthHeader          = 0x33,
        Ipv6DestinationOptions  = 0x3c,
        Ipv6MobilityHeader      = 0x87,
        /// <summary>
        /// Value placed in the protocol field to carry toolkit protocols inside IP.
        /// </summary>
        TkIpPayload             = 0x7b    //"Toolkit IP Vendor-specific Payload", used for embedding Toolkit protocols
    }   
}
