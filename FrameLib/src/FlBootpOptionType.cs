namespace FrameLib
{
    /// <summary>
    /// Bootp option types (code values)
    /// </summary>
    /// <remarks>
    /// Note that these option types are sometimes referred to as option "tags".
    /// </remarks>
    public enum FlBootpOptionType : byte
    {
        /// <summary>
        /// Pad and End are single bytes with no length field; all other options carry a length.
        /// </summary>
        Pad = 0x00,
        SubnetMask = 0x01,
        TimeOffset = 0x02,
        Router = 0x03,
        TimeServer = 0x04,
        NameServer = 0x05,
        DomainNameServer = 0x06,
        LogServer = 0x07,
        CookieServer = 0x08,
        LprServer = 0x09,
        ImpressServer = 0x0a,
        RlpServer = 0x0b,
        HostName = 0x0c,
        BootFileSize = 0x0d,
        MeritDumpFile = 0x0e,
        DomainName = 0x0f,
        SwapServer = 0x10,
        RootPath = 0x11,
        ExtensionFile = 0x12,
        ForwardOnOff = 0x13,
        SrcRteOnOff = 0x14,
        PolicyFilter = 0x15,
        MaxDgAssembly = 0x16,
        DefaultIpTtl = 0x17,
        MtuTimeout = 0x18,
        MtuPlateau = 0x19,
        MtuInterface = 0x1a,
        MtuSubnet = 0x1b,
        BroadcastAddress = 0x1c,
        MaskDiscovery = 0x1d,
        MaskSupplier = 0x1e,
        RouterDiscovery = 0x1f,
        RouterRequest = 0x20,
        StaticRoute = 0x21,
        Trailers = 0x22,
        ArpTimeout = 0x23,
        Ethernet = 0x24,
        DefaultTcpTTL = 0x25,
        KeepaliveTime = 0x26,
        KeepaliveData = 0x27,
        NisDomain = 0x28,
        NisServers = 0x29,
        NtpServers = 0x2a,
        VendorSpecific = 0x2b,
        NetbiosNameSrv = 0x2c,
        NetbiosDistSrv = 0x2d,
        NetbiosNodeType = 0x2e,
        NetbiosScope = 0x2f,
        XWindowFont = 0x30,
        XWindowManager = 0x31,
        AddressRequest = 0x32,
        AddressLeaseTime = 0x33,
        Overload = 0x34,
        DhcpMsgType = 0x35,
        DhcpServerId = 0x36,
        ParameterList = 0x37,
        DhcpMessage = 0x38,
        DhcpMaxMsgSize = 0x39,
        RenewalTime = 0x3a,
        RebindingTime = 0x3b,
        VendorClassId = 0x3c,
        ClientId = 0x3d,
        //RFC 2132 options
        NetwareIpDomain = 62,
        NetwareIpOption = 63,
        NisDomainName = 64,
        NisServerAddr = 65,
        TftpServerName = 66,
        BootfileName = 67,
        HomeAgentAddrs = 68,
        SmtpServer = 69,
        Pop3Server = 70,
        NntpServer = 71,
        WwwServer = 72,
        FingerServer = 73,
        IrcServer = 74,
        StreetTalkServer = 75,
        StdaServer = 76,
        //RFC 4702 - The DHCPv4 domain identifier option
        FQDomainName = 81,
        /* 82 - 118 already reserved */
        RelayAgent = 82,
        RelayAgentInformation = RelayAgent, RenewalTimeValue = RenewalTime, IpAddressLeaseTime = AddressLeaseTime, ServerIdentifier = DhcpServerId,
        /// <summary>
        /// This sits inside the range reserved by the comment above, not at a real option position.
        /// </summary>
        MagicCookie = 99,
        AutoConfigure = 116,
        /// <summary>
        /// 255 marks the end of the options list.
        /// </summary>
        End = 0xff,
    };
}
