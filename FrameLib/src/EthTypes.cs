namespace FrameLib
{
    /// <summary>
    /// Possible values of the Type field of an ethernet
    /// header.
    /// </summary>
    public enum EthTypes : ushort
    {
        /// <summary>
        /// Type field denotes an IP packet
        /// </summary>
        Ipv4 = 0x0800,

        /// <summary>
        /// Type field denotes an ARP packet
        /// </summary>
        Arp = 0x0806,

        /// <summary>
        /// 802.1Q customer tag type.
        /// </summary>
        CVlan = 0x8100,

        /// <summary>
        /// 802.1ad service (outer) tag type.
        /// </summary>
        SVlan = 0x88A8,
        Vlan = CVlan,

        /// <summary>
        /// Type field denotes an IPv6 packet
        /// </summary>
        Ipv6 = 0x86DD,

        //http://www.faqs.org/rfcs/rfc2516.html

        /// <summary>
        /// Type field denotes a PPPOE packet
        /// </summary>
        PppoeDiscovery = 0x8863,

        /// <summary>
        /// Type field denotes a PPPOE packet
        /// </summary>
        PppoeSession = 0x8864,

        /// <summary>
        /// A custom EtherType that FlFactoryTkEthPayload uses for raw test payloads.
        /// </summary>
        TkEthPayload = 0x1eaf,
    }
}
