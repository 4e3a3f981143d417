/*
 * Three byte-sized enums name the alarm identifiers, the kinds of extra information a statistic
 * alarm can carry, and the ways a statistic alarm can be set up, and each member carries a Comment
 * attribute holding its human-readable label. Because every underlying type is byte, each member
 * value fits in a single byte.
 */
using System;
using AutoPacker;

namespace VelvaLin.Alarms
{
    /// <summary>
    /// Codes are not contiguous; the values come from the wire format, so new members must use
    /// their own code.
    /// </summary>
    [Comment("Alarm ID codes")]
    public enum TkAlarm : byte
    {
        /// <summary>
        /// Codes start at 0x10, so default(TkAlarm), which is 0, matches no named member.
        /// </summary>
        [Comment("Standard Link Fault")]
        StandardLinkFault = 0x10,
        [Comment("Loss of Signal")]
        LossOfSignal = 0x11,
        [Comment("Transmit Fail")]
        TransmitFail = 0x12,
        [Comment("Transmit Degrade")]
        TransmitDegrade = 0x13,
        /// <summary>
        /// 0x14 is skipped here, as are 0x16 and 0x18 below; casting such a byte to TkAlarm still
        /// succeeds but gives an unnamed value that Enum.IsDefined rejects.
        /// </summary>
        [Comment("MAC Learning Overflow")]
        MacLearningOverflow = 0x15,
        [Comment("Report Timeout")]
        ReportTimeout = 0x17,
        [Comment("OAM Keepalive Timeout")]
        OamKeepaliveTimeout = 0x19,
        [Comment("Key Exchange Failure")]
        KeyExchangeFailure = 0x1A,
        [Comment("Auto-negotiation Failure")]
        AutoNegotiationFailure = 0x1B,
        [Comment("External Link Fault (GPIO)")]
        ExternalLinkFault = 0x1C,
        /// <summary>
        /// From here the labels follow bands of codes: 0x20–0x21 port state, 0x40–0x42 dying gasp
        /// and power, 0x60–0x62 critical events, and 0x80 upward other events.
        /// </summary>
        [Comment("Loopback")]
        Loopback = 0x20,
        [Comment("Por tDisabled")]
        PortDisabled = 0x21,
        [Comment("Standard Dying Gasp")]
        StandardDyingGasp = 0x40,
        [Comment("Power Fail")]
        PowerFail = 0x41,
        [Comment("External Dying Gasp (GPIO)")]
        ExternalDyingGasp = 0x42,
        [Comment("Standard Critical Event")]
        StandardCriticalEvent = 0x60,
        [Comment("External Critical Event (GPIO)")]
        ExternalCriticalEvent = 0x62,
        [Comment("Standard Other Event")]
        StandardOtherEvent = 0x80,
        [Comment("Temperature")]
        Temperature = 0x81,
        [Comment("External Alarm (GPIO)")]
        ExternalAlarmGpio = 0x82,
        [Comment("Statistics Alarm")]
        StatisticsAlarm = 0x86,
        [Comment("Number of Links Exceeded")]
        NumLinks = 0x87,
        [Comment("Hardware Error")]
        HardwareError = 0x88,
        [Comment("Mixed Network Error")]
        MixedNetworkError = 0x89,
        [Comment("Layer3 IP MAC Table Overflow")]
        Layer3IpMacTableOverflow = 0x8a,
        [Comment("IGMP DoS Attack")]
        IgmpDos = 0x8b,
        [Comment("DHCP/ARP DoS Attack")]
        DhcpArpDos = 0x8c,
        [Comment("EAPOL DoS Attack")]
        EapolDos = 0x8d,
        /// <summary>
        /// Codes 0x8e through 0x96 are unassigned between the EAPOL and LACP entries.
        /// </summary>
        [Comment("Slow Protocol (LACP) DoS Attack")]
        SlowProtocolDos = 0x97,
        [Comment("RSTP Protocol DoS Attack")]
        RstpProtocolDos = 0x98,
        [Comment("FPGA Programming Error")]
        FpgaProgrammingError = 0x99,
        [Comment("IGMP Out of Internal Resources")]
        IgmpOutOfInternalResources = 0x9a,
        [Comment("PPPoE Table Overflow")]
        PppoeTableOverflow = 0x9b,
        [Comment("PPPoE DoS Attack")]
        PppoeDos = 0x9c,
        [Comment("Host Capture Frame DoS Attack")]
        HostCaptureFrameDos = 0x9d,
        [Comment("IPv6 Table Overflow")]
        IPv6TableOverflow = 0x9e,
        [Comment("Improper Report Format")]
        ImproperReportFormat = 0xa1,
        /// <summary>
        /// 0xa2 (162) is the highest alarm code, and 0x9f and 0xa0 are unassigned.
        /// </summary>
        [Comment("ONU Flash Busy")]
        OnuFlashBusy = 0xa2,
    }

    /// <summary>
    /// These values start at 0x80.
    /// </summary>
    [Comment("Types of additional information for statistic alarms")]
    public enum TkStatisticAlarmAdditionalInfoType : byte
    {
        /// <summary>
        /// This Soak (0x80) is a different member from TkStatisticAlarmType.Soak (3); the two enums
        /// are separate types, so one cannot stand in for the other without a cast.
        /// </summary>
        [Comment("Alarm soak times")]
        Soak = 0x80,
        [Comment("Alarm sample intervals in milliseconds")]
        SampleInterval = 0x81,
        [Comment("GPIO purpose for the alarm")]
        Gpio = 0x82,
    }

    /// <summary>
    /// Values 1, 2 and 4 are distinct bits, while 0xff is used only for testing.
    /// </summary>
    [Comment("The various possible ways of setting up a statistic alarm")]
    public enum TkStatisticAlarmType : byte
    {
        /// <summary>
        /// As 0 is the default of any enum, a TkStatisticAlarmType field left unset reads as None.
        /// </summary>
        [Comment("Alarm disabled")]
        None = 0,
        [Comment("Alarm generated when counter exceeds threshold")]
        Threshold = 1,
        [Comment("Alarm generated when counter does not fall in range")]
        Range = 2,
        [Comment("Alarm generated when counter exceeds threshold for the soak time")]
        Soak = 3,
        [Comment("Alarm generated when counter exceeds threshold (using signed integers)")]
        ThresholdSigned = 4,
        /// <summary>
        /// 0xff is the largest value a byte can hold.
        /// </summary>
        [Comment("For testing purposes, causes the alarm to ping-pong between active and inactive")]
        Test = 0xff,
    }
}
