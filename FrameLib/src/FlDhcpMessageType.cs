namespace FrameLib
{
    /// <summary>
    /// DHCP packet message type codes
    /// </summary>
    public enum FlDhcpMessageType : byte
    {
        /// <summary>
        /// Values for the DHCP message type option (53).
        /// </summary>
        DhcpDiscover = 1,
        DhcpOffer = 2,
        DhcpRequest = 3,
        DhcpDecline = 4,
        DhcpAck = 5,
        DhcpNak = 6,
        DhcpRelease = 7,
        DhcpInform = 8,
        Discovery = DhcpDiscover, Offer = DhcpOffer, Request = DhcpRequest, Decline = DhcpDecline,
        Ack = DhcpAck, Nak = DhcpNak, Release = DhcpRelease, Inform = DhcpInform,
    };
}
