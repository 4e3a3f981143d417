namespace FrameLib
{
    public enum FlDhcpV6MessageTypes : byte
    {
        /// <summary>
        /// One-byte message type at the start of every DHCPv6 message.
        /// </summary>
        Solicit = 1,
        Advertise = 2,
        Request = 3,
        Confirm = 4,
        Renew = 5,
        Rebind = 6,
        Reply = 7,
        Release = 8,
        Decline = 9,
        Reconfigure = 10,
        InformationRequest = 11,
        RelayForward = 12,
        RelayReply = 13
        , RelayForw = RelayForward, RelayRepl = RelayReply
    }
}
