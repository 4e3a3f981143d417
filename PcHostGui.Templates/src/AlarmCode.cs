/*
 * Gives names to the numeric alarm codes. The backing type is int, but every named value fits in
 * one byte, from 0x10 to 0x9D.
 */
namespace PcHostGui.Templates
{
    public enum AlarmCode
    {
        StandardLinkFault       = 0x10,
        LossofSignalLos         = 0x11,
        TransmitFail            = 0x12,
        TransmitDegrade         = 0x13,
        QueueOverflow           = 0x14,
        MacLearningTableOverflow= 0x15,
        /// <summary>
        /// The codes skip numbers, such as 0x16 and 0x18. Casting such a number gives an unnamed
        /// AlarmCode, and its ToString returns the number as digits rather than a name.
        /// </summary>
        ReportTimeout           = 0x17,
        OamKeepaliveTimeout     = 0x19,
        KeyExchangeFailure      = 0x1A,
        AutoNegotiationFailure  = 0x1B,
        ExternalLinkFaultAlarm  = 0x1C,
        Loopback                = 0x20,
        PortDisabled            = 0x21,
        StandardDyingGasp       = 0x40,
        Power                   = 0x41,
        ExternalDyingGasp       = 0x42,
        StandardCriticalEvent   = 0x60,
        ExternalCriticalEvent   = 0x62,
        StandardOtherAlarm      = 0x80,
        Temperature             = 0x81,
        ExternalAlarmGpio       = 0x82,
        UserAlarm0              = 0x84,
        UserAlarm1              = 0x85,
        StatisticsAlarm         = 0x86,
        NumLinks                = 0x87,
        FatalOltHwError         = 0x88,
        MixedNetworkError       = 0x89,
        Layer3IpMacTableOverflow= 0x8A,
        IgmpDosAttackAlarm      = 0x8B,
        DhcpArpDosAttackAlarm   = 0x8C,
        EapolDosAttackAlarm     = 0x8D,
        SlowProtocolDos         = 0x97,
        RstpProtocolDos         = 0x98,
        FpgaProgrammingError    = 0x99,
        IgmpOutOfLinearRules    = 0x9A,
        PppoeTableOverflow      = 0x9B,
        PppoeDos                = 0x9C,
        UserFrameDos            = 0x9D
    }
}
