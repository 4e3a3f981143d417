namespace FrameLib
{
    /// <summary>
    /// Well known UDP ports
    /// </summary>
    public enum FlUdpPorts : ushort
    {
        Time =              37,
        Dhcpv4Server =      67,
        Dhcpv4Client =      68,
        /// <summary>
        /// DHCPv6 orders its ports the other way round from DHCPv4: the client is 546 and the
        /// server is 547.
        /// </summary>
        Dhcpv6Client =      546,
        Dhcpv6Server =      547,
    }
}
