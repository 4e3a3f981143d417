/*
 * Enumerations naming numeric codes for GPIO pin purposes, per-rule and PPPoE option bits, rule
 * actions, field selectors, match operators and rule results. There is no method or state; each
 * enum fixes its underlying type (byte for most, ushort for OltPppoeMode), so a member casts to a
 * number of that width. Several enums give two names to one value or skip numbers, which matters
 * when values are range-checked or printed.
 */
using System;

namespace OltMessages
{
    /// <summary>
    /// Pin purposes fall into four numeric blocks bracketed by Start/End markers that share values
    /// with real members, so Enum.ToString on such a value may return either name. The End markers
    /// differ: EndInputList (55), EndLedList (108) and EndOutputList (209) are one past the last
    /// real member, while EndBiDirList (95) equals I2c_Scl0. A test of value &gt;= Start &amp;&amp;
    /// value &lt; End fits inputs, LEDs and outputs but leaves I2c_Scl0 out of the bidirectional
    /// block, which needs &lt;= EndBiDirList.
    /// </summary>
    public enum OltGpioPurposeType : byte
    {
        /// <summary>
        /// Zero has two names, StartInputList and Unused, and is also default(OltGpioPurposeType).
        /// </summary>
        StartInputList = 0,
        Unused = 0,
        UserInput0 = 1,
        UserInput1 = 2,
        UserInput2 = 3,
        UserInput3 = 4,
        UserInput4 = 5,
        UserInput5 = 6,
        UserInput6 = 7,
        UserInput7 = 8,
        UserInput8 = 9,
        UserInput9 = 10,
        UserInput10 = 11,
        UserInput11 = 12,
        UserInput12 = 13,
        UserInput13 = 14,
        UserInput14 = 15,
        UserInput15 = 16,
        UserInput16 = 17,
        UserInput17 = 18,
        UserInput18 = 19,
        UserInput19 = 20,
        UserInput20 = 21,
        UserInput21 = 22,
        UserInput22 = 23,
        UserInput23 = 24,
        UserInput24 = 25,
        UserInput25 = 26,
        UserInput26 = 27,
        UserInput27 = 28,
        UserInput28 = 29,
        UserInput29 = 30,
        UserInput30 = 31,
        UserInput31 = 32,
        StatsOff = 33,
        Baud57600 = 34,
        CliOnly = 35,
        ResetOlt = 36,
        AlarmTemperature = 37,
        AlarmPower = 38,
        PulseHandler = 39,
        OpticalTxDegradePon0 = 40,
        OpticalTxDegradePon1 = 41,
        OpticalTxFailurePon0 = 42,
        OpticalTxFailurePon1 = 43,
        /// <summary>
        /// Input numbering jumps from 43 to 49; 44 through 48 have no name yet still lie inside the
        /// StartInputList..EndInputList range.
        /// </summary>
        UserAlarm0 = 49,
        UserAlarm1 = 50,
        Tdo = 51,
        Reserved = 52,
        OptMonAckPort0 = 53,
        OptMonAckPort1 = 54,
        EndInputList = 55,
        StartBiDirList = 92,
        I2c_Sda1 = 92,
        I2c_Scl1 = 93,
        I2c_Sda0 = 94,
        I2c_Scl0 = 95,
        EndBiDirList = 95,
        StartLedList = 96,
        LedLinkRegisteredPon1 = 96,
        LedLinkRegisteredPon2 = 97,
        LedSpeedPon1 = 98,
        LedSpeedPon2 = 99,
        LedTxActivityNni1 = 100,
        LedTxActivityNni2 = 101,
        LedRxActivityNni1 = 102,
        LedRxActivityNni2 = 103,
        LedSystemStatus = 104,
        LedAlarmPon1 = 105,
        LedAlarmPon2 = 106,
        LedOltReady = 107,
        EndLedList = 108,
        StartOutputList = 160,
        UserOutput0 = 160,
        UserOutput1 = 161,
        UserOutput2 = 162,
        UserOutput3 = 163,
        UserOutput4 = 164,
        UserOutput5 = 165,
        UserOutput6 = 166,
        UserOutput7 = 167,
        UserOutput8 = 168,
        UserOutput9 = 169,
        UserOutput10 = 170,
        UserOutput11 = 171,
        UserOutput12 = 172,
        UserOutput13 = 173,
        UserOutput14 = 174,
        UserOutput15 = 175,
        UserOutput16 = 176,
        UserOutput17 = 177,
        UserOutput18 = 178,
        UserOutput19 = 179,
        UserOutput20 = 180,
        UserOutput21 = 181,
        UserOutput22 = 182,
        UserOutput23 = 183,
        UserOutput24 = 184,
        UserOutput25 = 185,
        UserOutput26 = 186,
        UserOutput27 = 187,
        UserOutput28 = 188,
        UserOutput29 = 189,
        UserOutput30 = 190,
        UserOutput31 = 191,
        OpticalTxEnablePon0 = 192,
        OpticalTxEnablePon1 = 193,
        Pon0SpeedSelect = 194,
        Pon1SpeedSelect = 195,
        Tms = 196,
        Tck = 197,
        Tdi = 198,
        OutputReserved1 = 199,
        Pon0Enable1G = 200,
        Pon0Enable2G = 201,
        Pon1Enable1G = 202,
        Pon1Enable2G = 203,
        Pon0SyncEn1G = 204,
        Pon1SyncEn1G = 205,
        Pon0LockToRxData = 206,
        Pon1LockToRxData = 207,
        FlashProtect = 208,
        EndOutputList = 209,
    }

    [Flags]
    public enum OltPerRuleFlags : byte
    {
        None = 0,
        Volatile = 1,
    }

    /// <summary>
    /// Bit meanings differ from PppoeMode: PppoePlus is 32 here but 8 there, and 2 is
    /// PppoeAutoReport here but SendPadtToServerOnTimeout there, so a numeric cast between the two
    /// enums changes meaning.
    /// </summary>
    [Flags]
    public enum OltPppoeMode : ushort
    {
        None = 0,
        PppoeSnooping = 1,
        PppoeAutoReport = 2,
        PppoeHWLearning = 4,
        SendPadtToServer = 8,
        SendPadtToClient = 16,
        PppoePlus = 32,
    }

    /// <summary>
    /// Numbering starts at 1, so default(OltRuleActions) is an unnamed 0, and 17 is skipped between
    /// SetTos and CopyCos.
    /// </summary>
    public enum OltRuleActions : byte
    {
        IncrementStatistic = 1,
        SetDiscard = 2,
        ClearDiscard = 3,
        AddVlanTag = 4,
        DeleteVlanTag = 5,
        CaptureToHostPreMod = 6,
        ClearAddVlan = 7,
        ClearDeleteVlan = 8,
        SetQueue = 9,
        SetUnicastLink = 10,
        SetMulticastLink = 11,
        NoOperation = 12,
        ClearCos = 13,
        SetCos = 14,
        ClearTos = 15,
        SetTos = 16,
        CopyCos = 18,
        SetCosWithReplaceTag = 19,
        OutputFieldAnd = 20,
        OutputFieldOr = 21,
        OutputFieldCopy = 22,
        OutputFieldSet = 23,
        CaptureToHostPostMod = 24,
        SetQueuePending = 25,
        ClearQueuePending = 26,
        OutputFieldAdd = 27,
        CaptureToHostPreModDomain = 28,
        CaptureToHostPostModDomain = 29,
    }

    public enum OltRuleFieldOperand : byte
    {
        Vlan0Tpid = 0,
        Vlan0Cos = 1,
        Vlan0Vid = 2,
        Vlan0CosAndVid = 3,
        Vlan1Tpid = 4,
        Vlan1Cos = 5,
        Vlan1Vid = 6,
        Vlan1CosAndVid = 7,
        IPv4ToS = 8,
    }

    public enum OltRuleFieldSelect : byte
    {
        Reserved = 0,
        DestMac = 1,
        SrcMac = 2,
        EtherType = 3,
        SVlan0 = 4,
        SVlan1 = 5,
        CVlan0 = 6,
        CVlan1 = 7,
        IPv4TosAndIpv6Tc = 8,
        Ipv6NextHeader = 9,
        Ipv4TtlAndIpv6HopLimit = 10,
        Ipv4AndIpv6ProtocolType = 11,
        Ipv4SaAndIpv6SaLowHalf = 12,
        Ipv6SaHighHalf = 13,
        Ipv4DaAndIpv6DaLowHalf = 14,
        Ipv6DaHighHalf = 15,
        TcpAndUdpSrcPort = 16,
        TcpAndUdpDestPort = 17,
        User0 = 18,
        User1 = 19,
        User2 = 20,
        User3 = 21,
        User4 = 22,
        User5 = 23,
    }

    public enum OltRuleFlags : byte
    {
        None = 0,
        Volitile = 1,
    }

    public enum OltRuleGlobalFlags : byte
    {
        None = 0,
    }

    /// <summary>
    /// Codes 0 to 7 match RuleOperator name for name, so a numeric cast between the two keeps the
    /// meaning; NeverMatch is 0 and therefore the default value.
    /// </summary>
    public enum OltRuleOperator : byte
    {
        NeverMatch = 0,
        Equal = 1,
        NotEqual = 2,
        LessThanOrEqual = 3,
        GreaterThanOrEqual = 4,
        Exists = 5,
        NotExists = 6,
        AlwaysMatch = 7,
    }

    /// <summary>
    /// Numbered from 0 and offset from OltRuleActions: IncrementStatistic is 1 there, but 1 here is
    /// HxOltAdvRuleSetDiscardFlag, so casting between the two enums changes the action.
    /// </summary>
    public enum OltRuleResult : byte
    {
        HxOltAdvRuleIncrementStat = 0,
        HxOltAdvRuleSetDiscardFlag = 1,
        HxOltAdvRuleClearDiscardFlag = 2,
        HxOltAdvRuleAddVlanTag = 3,
        HxOltAdvRuleChangeVlanTag = 4,
        HxOltAdvRuleDeleteVlanTag = 5,
        HxOltAdvRuleCopyToHost = 6,
    }
}
