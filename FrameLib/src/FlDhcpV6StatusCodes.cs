namespace FrameLib
{
    /// <summary>
    /// Status codes of the DHCPv6 Status Code option (RFC 3315 section 24.4).
    /// </summary>
    public enum FlDhcpV6StatusCodes : ushort
    {
        Success = 0,
        UnspecFail = 1,
        NoAddrsAvail = 2,
        NoBinding = 3,
        NotOnLink = 4,
        UseMulticast = 5
    }
}
