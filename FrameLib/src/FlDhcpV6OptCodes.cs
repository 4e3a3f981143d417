namespace FrameLib
{
    public enum FlDhcpV6OptCodes : ushort
    {
        ClientId = 1,
        ServerId = 2,
        IaNa = 3,
        IaTa = 4,
        IaAddress = 5,
        RequestOption = 6,
        Preference = 7,
        ElapsedTime = 8,
        RelayMessage = 9,
        /// <summary>
        /// Option 10 has no entry, and 21 and 22 are skipped as well.
        /// </summary>
        Authentication = 11,
        Unicast = 12,
        StatusCode = 13,
        RapidCommit = 14,
        UserClass = 15,
        VendorClass = 16,
        VendorOptions = 17,
        InterfaceId = 18,
        ReconfigureMsg = 19,
        ReconfigureAccept = 20,
        DnsServers = 23,
        DomainSearchList = 24,
        IaPd = 25,
        IaPrefix = 26
    }
}
