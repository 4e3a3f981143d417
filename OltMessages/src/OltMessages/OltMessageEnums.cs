using System;

namespace OltMessages
{
    // Enums of the host interface messages. Each is as wide as the
    // message field it types (one byte unless the field says otherwise). Numbers not known from
    // the code are given in declaration order.

    /// <summary>
    /// Traffic direction; upstream is toward the OLT's network port.
    /// </summary>
    public enum Directions : byte
    {
        Upstream = 0,
        Downstream = 1
    }

    [Flags]
    public enum DestLearningOpts : byte
    {
        None = 0x00,
        LearningEnabled = 0x01,
        AgingEnabled = 0x02,
        OverwriteAllowed = 0x04
    }

    /// <summary>
    /// DHCP/ARP option bits of a port (the same bits as the host interface's OltIPv4DhcpModeBits).
    /// </summary>
    [Flags]
    public enum DhcpIpv4Options : uint
    {
        None = 0,
        DhcpSnooping = 0x00000001,
        DhcpAutoReport = 0x00000002,
        RelayAgent = 0x00000008,
        RelayAgentSetGiaddr = 0x00000010,
        InsertOpt82ForUnicast = 0x00000020,
        TrustOtherRelayAgent = 0x00000040,
        ArpSnooping = 0x00000080,
        ArpProxy = 0x00000100,
        RarpSnooping = 0x00000200,
        RarpProxy = 0x00000400
    }

    [Flags]
    public enum DhcpV6Options : uint
    {
        None = 0,
        DhcpSnooping = 0x00000001,
        DhcpAutoReport = 0x00000002,
        RelayAgent = 0x00000008
    }

    /// <summary>
    /// Extended layer 3 option bits (two bytes).
    /// </summary>
    [Flags]
    public enum ExtendedLayer3Options : ushort
    {
        None = 0,
        DisableDnInformAckReplyValidation = 0x0001,
        DisableUpReleaseValidation = 0x0002,
        DisableUpDeclineValidation = 0x0004,
        OverwriteClientOption82 = 0x0008
    }

    /// <summary>
    /// How the OLT forwards one kind of IGMP frame.
    /// </summary>
    public enum ForwardingInfoPerFrameType : byte
    {
        Drop = 0,
        Forward = 1,
        CopyToHost = 2,
        ForwardAndCopyToHost = 3
    }

    public enum ForwardingInfoPerVlan : byte
    {
        Disabled = 0,
        Enabled = 1
    }

    public enum ForwardingInfoPerOlt : byte
    {
        Disabled = 0,
        Enabled = 1
    }

    public enum ForwardingInformation : byte
    {
        Drop = 0,
        Forward = 1,
        CopyToHost = 2,
        ForwardAndCopyToHost = 3
    }

    public enum DiscardUnknownMac : byte
    {
        Flood = 0,
        Discard = 1
    }

    public enum MacLearningOverwrite : byte
    {
        NoOverwrite = 0,
        Overwrite = 1
    }

    public enum DownstreamsFrameResetAge : byte
    {
        NoReset = 0,
        Reset = 1
    }

    public enum DiscoveryMessageControl : byte
    {
        Disabled = 0,
        Enabled = 1
    }

    [Flags]
    public enum DomainFlags : byte
    {
        None = 0x00,
        DiscardUnknownMac = 0x01,
        LearningDisabled = 0x02
    }

    public enum DomainLinkAllocationOption : byte
    {
        None = 0,
        Shared = 1,
        Dedicated = 2
    }

    public enum DomainSelectorType : byte
    {
        None = 0,
        Port = 1,
        Vlan = 2,
        PortAndVlan = 3
    }

    public enum EncryptionMode : byte
    {
        None = 0,
        Aes = 1,
        TripleChurning = 2
    }

    public enum EponRangeAlarmState : byte
    {
        Disabled = 0,
        Enabled = 1
    }

    public enum FecMode : byte
    {
        Disabled = 0,
        Enabled = 1
    }

    public enum FecAbility : byte
    {
        Unknown = 0,
        Supported = 1,
        NotSupported = 2
    }

    public enum FilterRulePri : byte
    {
        Low = 0,
        Medium = 1,
        High = 2
    }

    public enum FilterRuleAction : byte
    {
        Forward = 0,
        Discard = 1
    }

    [Flags]
    public enum GpioBitmap : ushort
    {
        None = 0x0000
    }

    public enum GpioState : byte
    {
        Low = 0,
        High = 1
    }

    public enum HxFilterActions : byte
    {
        None = 0,
        Forward = 1,
        Discard = 2
    }

    public enum HxJoinWays : byte
    {
        Dynamic = 0,
        Static = 1
    }

    public enum HxLeaveWays : byte
    {
        Normal = 0,
        Fast = 1
    }

    public enum HxMpcpGateMode : byte
    {
        Normal = 0,
        ForceReport = 1
    }

    [Flags]
    public enum HxMpcpGateModeFlags : byte
    {
        None = 0x00,
        ForceReport = 0x01
    }

    public enum HxMulticastLabelTypes : byte
    {
        None = 0,
        VlanIpv4 = 1
    }

    [Flags]
    public enum IgmpSourcePortBitmap : byte
    {
        None = 0x00
    }

    [Flags]
    public enum IgmpEponPortBitmap : byte
    {
        None = 0x00
    }

    [Flags]
    public enum IgmpMonitorEventBitmap : byte
    {
        None = 0x00,
        Join = 0x01,
        Leave = 0x02
    }

    public enum IgmpMonitorVlanMode : byte
    {
        Disabled = 0,
        Enabled = 1
    }

    [Flags]
    public enum IgmpSnoopingOptions : byte
    {
        None = 0x00,
        FastLeave = 0x01
    }

    [Flags]
    public enum IpmcGlobalOptions : byte
    {
        None = 0x00
    }

    [Flags]
    public enum IpmcProxyOptions : byte
    {
        None = 0x00
    }

    public enum LinkStates : byte
    {
        Unregistered = 0,
        Registered = 1
    }

    public enum LinkBlockState : byte
    {
        Unblocked = 0,
        Blocked = 1
    }

    public enum LinkRegisteredState : byte
    {
        NotRegistered = 0,
        Registered = 1
    }

    public enum LoopbackLocation : byte
    {
        MAC = 0,
        PHY = 1
    }

    public enum LoopbackDirection : byte
    {
        DownToUp = 0,
        UpToDown = 1
    }

    [Flags]
    public enum LoopbackOptions : byte
    {
        None = 0x00
    }

    /// <summary>
    /// The version byte of a regional-standard label (0x20, 0x21, 0x40 extended 2.0).
    /// </summary>
    public enum TelbezoVersion : byte
    {
        Version20 = 0x20,
        Version21 = 0x21,
        Version20Extended = 0x40
    }

    public enum TelbezoMulticastMode : byte
    {
        IgmpSnooping = 0,
        HostControllable = 1
    }

    public enum TelbezoOnuAuthenticationType : byte
    {
        Mac = 0,
        LogicalId = 1
    }

    public enum TelbezoOnuAuthenticationResult : byte
    {
        Success = 0,
        Failure = 1
    }

    /// <summary>
    /// Two bits (the top of the port label options byte).
    /// </summary>
    public enum TelbezoOnuCascade : byte
    {
        None = 0,
        Cascaded = 1
    }

    public enum TelbezoOnuType : byte
    {
        Sfu = 0,
        Hgu = 1,
        Sbu = 2,
        Mdu = 3
    }

    public enum TelbezoPhyAdminControl : byte
    {
        Disable = 1,
        Enable = 2
    }

    public enum TelbezoRenegotiate : byte
    {
        NoRestart = 0,
        Restart = 1
    }

    public enum TelbezoPolicingModes : byte
    {
        Disabled = 0,
        Enabled = 1
    }

    public enum TelbezoPortLink : byte
    {
        Down = 0,
        Up = 1
    }

    public enum TelbezoPortPhyState : byte
    {
        Disabled = 0,
        Enabled = 1
    }

    public enum TelbezoPortStatus : byte
    {
        Disabled = 0,
        Enabled = 1
    }

    public enum TelbezoPortLoopDetectionMode : byte
    {
        Disabled = 0,
        Enabled = 1
    }

    public enum TelbezoPortMulticastStripping : byte
    {
        NoStrip = 0,
        Strip = 1
    }

    public enum TelbezoPortType : byte
    {
        Ethernet = 1,
        Voip = 2,
        Adsl = 3,
        Vdsl = 4,
        E1 = 5
    }

    public enum TelbezoProtectionType : byte
    {
        None = 0,
        TypeC = 1,
        TypeD = 2
    }

    public enum TelbezoRtpTidMode : byte
    {
        Alignment = 0,
        NonAlignment = 1
    }

    public enum TelbezoScheduling : byte
    {
        StrictPriority = 0,
        WeightedRoundRobin = 1,
        SpWrr = 2
    }
}

namespace OltMessages
{
    /// <summary>
    /// Bit numbers of the port auto-negotiation capabilities word.
    /// </summary>
    public enum CapsBitIndexes
    {
        AN_HALF_DUPLEX = 0,
        AN_FULL_DUPLEX = 1,
        AN_10_MBPS = 2,
        AN_100_MBPS = 3,
        AN_1000_MBPS = 4,
        AN_10G_MBPS = 5,
        FLOW_CONTROL = 6,
        AUTO_NEGOTIATION = 7,
        AUTO_MDI_MDIX = 8
    }
}
