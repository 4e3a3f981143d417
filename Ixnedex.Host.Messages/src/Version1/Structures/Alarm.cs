/*
 * Alarm codes in one byte, grouped by their high bits: link and transmit faults from 0x10,
 * loopback and port state at 0x20, dying gasp and power at 0x40, critical events at 0x60, and
 * other alarms from 0x80. Where a group has a Standard member, that member takes the group's first
 * code.
 */
namespace Ixnedex.Host.Messages.Version1.Structures
{
    public enum Alarm : byte
    {
        StandardLinkFault = 0x10,
        LossOfSignal = 0x11,
        TransmitFail = 0x12,
        TransmitDegrade = 0x13,
        QueueOverflow = 0x14,
        MacLearningOverflow = 0x15,
        DuplicateMacRegistration = 0x16,
        ReportTimeout = 0x17,
        GateTimeout = 0x18,
        OamKeepaliveTimeout = 0x19,
        KeyExchangeFailure = 0x1a,
        AutoNegotiationFailure = 0x1b,
        ExternalLinkFaultAlarm = 0x1c,
        Loopback = 0x20,
        PortDisabled = 0x21,
        StandardDyingGasp = 0x40,
        PowerFail = 0x41,
        ExternalDyingGasp = 0x42,
        StandardCriticalEvent = 0x60,
        /// <summary>
        /// 0x61 has no member; the external critical event takes 0x62, matching ExternalDyingGasp
        /// at 0x42.
        /// </summary>
        ExternalCriticalEvent = 0x62,
        StandardOtherAlarm = 0x80,
        Temperature = 0x81,
        ExternalAlarmGpio = 0x82,
        AuthInfoUnavailable = 0x83,
        UserAlarm0 = 0x84,
        UserAlarm1 = 0x85,
        StatisticsAlarm = 0x86,
        NumLinks = 0x87,
        HardwareError = 0x88,
        MixedNetworkError = 0x89,

        Layer3IpMacTableOverflow = 0x8a,    // L3 IP MAC table is full.
        IgmpDosAttackAlarm = 0x8b,
        DhcpArpDosAttackAlarm = 0x8c,
        EapolDosAttackAlarm = 0x8d,
        /// <summary>
        /// One IGMP CAC alarm for each VLAN slot 1 to 8 at 0x8E to 0x95, then IgmpCacForFcfs at
        /// 0x96.
        /// </summary>
        IgmpCacForVid1 = 0x8e,
        IgmpCacForVid2 = 0x8f,
        IgmpCacForVid3 = 0x90,
        IgmpCacForVid4 = 0x91,
        IgmpCacForVid5 = 0x92,
        IgmpCacForVid6 = 0x93,
        IgmpCacForVid7 = 0x94,
        IgmpCacForVid8 = 0x95,
        IgmpCacForFcfs = 0x96,
        SlowProtocalDos = 0x97,
        RstpProtocalDos = 0x98,
        FpgaProgrammingError = 0x99,        // 7 attempts to load the FPGA fail
        IgmpOutOfLinearRules = 0x9a,
        PppoeTableOverflow = 0x9b,
        PppoeProtocolDos = 0x9c,

        /// <summary>
        /// 0x9D to 0xA0 have no member; this last pair starts at 0xA1.
        /// </summary>
        ImproperReportFormat = 0xA1,
        OnuFlashBusy = 0xA2,
    }
}
