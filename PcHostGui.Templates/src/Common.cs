/*
 * Shared definitions for the template layer: enums for device options, statistic groups, label
 * kinds, rule fields and loopback settings, constants for ID ranges, and small delegates and
 * interfaces that templates implement or accept. Many enums are [Flags] sets whose single-bit
 * members combine with bitwise OR. Several also declare named combinations, masks or aliases built
 * from those bits, so a membership test is a bitwise AND against a member. Nothing here keeps
 * state or runs logic.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using OltCommunicationLib;
using System.Windows.Forms;
using System.Collections;
using Utilities.ExtensibleObject;
using Utilities;

namespace PcHostGui.Templates
{
    // !!!!!!!!!!!!!!!!!!!!!!!!!!!
    // !!! DO NOT CHANGE THESE !!!
    // !!!!!!!!!!!!!!!!!!!!!!!!!!!

    [Flags]
    public enum TrafficToControlTypes
    {
        /// <summary>
        /// Each member is a single bit within one byte, 0x01 through 0x80, so any mix of traffic
        /// kinds fits in a byte-sized mask, and None (0) selects no kind.
        /// </summary>
        None = 0,
        Broadcast = 0x01,
        Multicast = 0x02,
        ReservedMulticast = 0x04,
        Unicast = 0x08,
        UnknownUnicast = 0x10,

        // Undefined
        Bit5 = 0x20,
        Bit6 = 0x40,
        Bit7 = 0x80
    };

    /// <summary>
    /// Single-vendor members are powers of two from 1 to 64, so a device's supported vendor
    /// extensions combine by bitwise OR.
    /// </summary>
    [Flags]
    public enum VendorOamTypes
    {
        None = 0,
        Unknown=1,
        Ixnedex = 2,
        Ntt = 4,
        Telbezo = 8,
        Kt = 16,
        Velbenex = 32,
        Lorretor = 64,

        // Combos
        TekTelbezo = 10,
        /// <summary>
        /// Combination values are sums of single bits: 10 is 2 | 8 and 18 is 2 | 16, so both
        /// include the flag whose value is 2.
        /// </summary>
        TekKt = 18,

        // Masks
        AllKnown = 126,
        /// <summary>
        /// AllKnown (126) is every single-vendor bit from 2 through 64 and leaves out Unknown (1).
        /// All (127) is AllKnown plus Unknown.
        /// </summary>
        All = 127
    }

    /// <summary>
    /// The ushort backing lets opcodes above a byte fit; OnuStatus is 0x201, which needs more than
    /// eight bits.
    /// </summary>
    public enum VelbenexOpcode : ushort
    {
        PortConfig = 0x01,
        OnuStatus = 0x201
    }

    /// <summary>
    /// OK is 0 and the failure codes follow in declaration order as 1 through 6, so every member
    /// other than OK is nonzero.
    /// </summary>
    public enum MessageResultCode
    {
        OK = 0,
        ReturnedError,
        NotSupported,
        UnknownDevice,
        FormatError,
        Timeout,
        InternalError
    }

    public delegate bool EqualityComparison(object obj1, object obj2);

    public enum EncryptionMode
    {
        None = 0,
        Ixnedex,
        Telbezo
    };

    /// <summary>
    /// Groups are numbered in bands: OLT groups 10 to 19, ONU groups 20 to 25 (OltQueue sits at
    /// 25), and further groups from 26 onward. 0 is Invalid.
    /// </summary>
    public enum StatisticGroup : ushort
    {
        Invalid = 0,

        // OLT Group Statistics
        EponLifRx = 10,
        EponLifTx = 11,
        EponMacRx = 12,
        EponMacTx = 13,
        NniRx = 14,
        NniTx = 15,
        LinkRx = 16,
        LinkTx = 17,
        UniRx = 18,
        UniTx = 19,

        // ONU Group Statistics
        OnuEponRx = 20,
        OnuEponTx = 21,
        OnuLinkRx = 22,
        OnuLinkTx = 23,
        OnuQueue = 24,
        OltQueue = 25,

        // IPLS Statistics
        IgmpGlobal = 26,
        IgmpDomain = 27,

        // DoS Statistics
        Dos = 28,

        // App Capture
        AppCapture = 29,

        //LUE
        LueUser = 30,
    }

    public enum TaggedLabelType
    {
        Onu = 1,
        OnuPort = 2,
        OnuLink = 3,
        OnuPortQueue = 4,
        OltPort = 5,
        OltQueue = 6,
        OltLink = 7,
        Olt = 8,
        OltApp = 9,
        OltPath = 10,
        OltDomain = 11,
        OnuLinkQueue = 12,
        OltDestination = 13,
        LueStatID = 14,
    }

    public delegate TaggedLabel TaggedLabelGetter();

    public enum OltFieldSelect
    {
        Reserved = 0,
        DestinationMac = 1,
        SourceMac = 2,
        EtherType = 3,
        Svlan0 = 4,
        Svlan1 = 5,
        Cvlan0 = 6,
        Cvlan1 = 7,
        IpPriority = 8,
        IpV6NextHeader = 9,
        IpTtl = 10,
        IpV4Protocol = 11,
        IpSource = 12,
        Ipv6SourceUpper = 13,
        IpDestination = 14,
        Ipv6DestinationUpper = 15,
        SourcePort = 16,
        DestinationPort = 17,
        IpV6Protocol = 18,
        User1 = 19,
        User2 = 20,
        User3 = 21,
        User4 = 22,
        User5 = 23
    }

    public enum OltRuleFieldOperand
    {
        Vlan0Tpid = 0,
        Vlan0Cos = 1,
        Vlan0Vid = 2,
        Vlan0CosAndVid = 3,
        Vlan1Tpid = 4,
        Vlan1Cos = 5,
        Vlan1Vid = 6,
        Vlan1CosAndVid = 7,
        IPv4ToS = 8
    }

    public enum OltAppID
	{
		Igmp = 1,
		Eapol = 2,
		Oam = 3,
		Dhcp = 4,
		Arp = 5,
		Pppoe = 6,
		Mpcp = 7,
		Loopback = 8,
		FrameCapture = 9,
		HostIfVlan = 10,
		Rstp = 11,
		Ndp = 12,
		DhcpV6 = 13,
		MpcpReport = 14,
		LueStats = 15
	}

    /// <summary>
    /// Each option is its own bit, from 0x01 to 0x2000, so modes combine with OR, and Off (0)
    /// clears every option.
    /// </summary>
    [Flags]
    public enum SharedLayer3Modes
    {
        Off = 0x00,
        DhcpSnoopingEnable = 0x01,
        DhcpIpMacAddressLearningEnabled = 0x2,
        DhcpRelayAgent = 0x04,
        DhcpRelayAgentSetGiaddr = 0x8,
        InsertOption82ForUnicastDhcpRequestsAlso = 0x10,
        TrustOtherDhcpRelayAgents = 0x20,
        ArpSnoopingEnableOnly = 0x40,
        ArpProxy = 0x80,
        RarpSnoopingEnable = 0x100,
        RarpProxy = 0x200,
        DisableUpstreamArpRequestValidation = 0x400,
        DisableDownstreamArpReplyValidation = 0x800,
        DisableUpstreamArpReplyValidation = 0x1000,
        ExcludeUdpMulticastIpFragments = 0x2000
    }

    [Flags]
    public enum OnuReportingFormats : byte
    {
        None = 0,
        Ixnedex = 1,
        Telbezo = 2,
        Ntt = 4,
        Manual = 8
    }

    /// <summary>
    /// General Requirements flags for a template to be applicable as a batch
    /// </summary>
    [Flags]
    public enum BatchOptions
    {
        /// <summary>
        /// Requirements are independent bits that a template can carry together; for example,
        /// ResetDeviceAfterApply | RequiresOltPppoeEnabled is 0x12.
        /// </summary>
        None = 0,
        Skip = 0x0001,
        ResetDeviceAfterApply = 0x0002,
        RequiresOltTelbezoMode = 0x0004,
        RequiresOltDhcpSnoopingEnabled = 0x0008,
        RequiresOltPppoeEnabled = 0x0010,
        // Names PcHostGui's batch engine uses for the same options.
        LeavePreExisting = Skip, ResetAfterApply = ResetDeviceAfterApply, VendorExtsRequired = RequiresOltTelbezoMode,
        /// <summary>
        /// Each alias has the same value as the member it names, so testing either name matches the
        /// same bit, and Enum.ToString on such a value may return either name.
        /// </summary>
        RequireDhcpSnooping = RequiresOltDhcpSnoopingEnabled, RequirePppoeSnooping = RequiresOltPppoeEnabled
    }

	/// <summary>
	/// Template Direction.
	/// </summary>
	public enum Direction
	{
		Upstream,
		Downstream
	};

    /// <summary>
    /// Port locations for a Loopback test
    /// </summary>
    public enum LoopbackPlaces
    {
        Mac = 1,
        Phy = 2
    }

    /// <summary>
    /// Directions for Loopback test
    /// </summary>
    public enum LoopbackDirections
    {
        UpstreamToDownstream = 1,
        DownstreamToUpstream = 2,
        CrossNni = 3
    }

    public enum LoopbackPayloadType
    {
        Incrementing = 0,
        Random,
        AllOnes,
        AllZeroes
    }

    [Flags]
    public enum LoopbackFlags
    {
        None = 0,
        PreserveMacs = (1<<0)
    }

    [Flags]
    public enum DevicePortTypes
    {
        None = 0,
        Epon = (1<<0),
        UserNonSwitch = (1<<1),
        UserExtSwitch = (1<<2),
        /// <summary>
        /// Composite masks: AllUser is 6, AllNonSwitch is 3 and All is 7, built from the three
        /// single-bit port kinds.
        /// </summary>
        AllUser = (UserNonSwitch | UserExtSwitch),
        AllNonSwitch = (Epon | UserNonSwitch),
        All = (Epon | UserNonSwitch | UserExtSwitch)
    }

    public delegate object ObjectGetter();

    /// <summary>
    /// The ID limits come in First/Last pairs. The two path ID ranges do not overlap: the host
    /// range starts at 0x2000, after the automatic range ends at 0x1FFE.
    /// </summary>
    public static class Constants
    {
        public const ushort PathIDAutoFirst = 0x200;
        public const ushort PathIDAutoLast = 0x1FFE;

        public const ushort PathIDHostFirst = 0x2000;
        public const ushort PathIDHostLast = 0x3FFE;

        public const ushort DestIDFirst = 0x400;
        public const ushort DestIDLast = 0x7FF;

        public const ushort DefaultOltQueueSize = 32;

        public const ushort DomainIDFirst = 1026;
        public const ushort DomainIDLast = 5119;
        /// <summary>
        /// At 1025, UnmanagedDomainID lies one below DomainIDFirst (1026), so it falls outside the
        /// First-to-Last domain range.
        /// </summary>
        public const ushort UnmanagedDomainID = 1025;
    }

    public delegate bool TemplatePredicate(Template t);

    public delegate void TemplateInvoker(Template t);

    /// <summary>
    /// GetTearDownChildren returns further ICanTearDown objects, so implementations can form a tree
    /// of participants.
    /// </summary>
    public interface ICanTearDown
    {
        bool TearDown();

        IEnumerable<ICanTearDown> GetTearDownChildren();
    }

    public interface ITemplateContext
    {
        int NumEponPorts { get; }
        int NumNniPorts { get; }
    }

    public interface IHasTaggedLabel
    {
        TaggedLabel Label { get; }
    }

    public delegate void BlockChangedDelegate(int currentBlockNumber, int numBlocks);
}
