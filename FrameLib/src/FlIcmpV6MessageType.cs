namespace FrameLib
{
    //http://www.networksorcery.com/enp/protocol/icmpv6.htm

    /// <summary>
    /// ICMPv6 message types handled by FlLayerIcmpV6. MLD messages (130-132, 143) are parsed by
    /// the MLD layers instead.
    /// </summary>
    public enum FlIcmpV6MessageType : byte
    {
        EchoRequest = 128,
        EchoReply = 129,
        RouterSolicitation = 133,
        RouterAdvertisement = 134,
        NeighborSolicitation = 135,
        NeighborAdvertisement = 136
    }
}
