/*
 * Declares numeric code tables in the Tip.Structures namespace: ONU alarm identifiers,
 * authentication codes, port and interface types, scheduling schemes, voice and IAD settings,
 * unsolicited Alarm numbers and IGMP flag bits. Each enum fixes its underlying width (byte, ushort
 * or uint), so a raw integer of that width casts to it directly. Values missing from a table still
 * cast but carry no name. Two types are [Flags] bit sets. Several tables have no zero member, so
 * their default value matches none of their names.
 */
using System;
using Ixnedex.Host.Messages.Oam.Structures;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region Enumerations

    #region Misc

    public enum TelbezoOnuCascade : byte
    {
        OunConnection = 0x00,
        OnuOneConnection = 0x01,
        OnuTwoConnection = 0x02,
        OnuThreeConnection = 0x03,
    }

    /// <summary>
    /// The high byte groups the identifiers: 0x00 is ONU, 0x01 PonIf, 0x02 card, 0x03 Ethernet
    /// port, 0x04 POTS and 0x05 E1. In the PonIf group each warning is its alarm plus 0x0A; for
    /// example, PonIfRxPowerHighAlarm is 0x0101 and PonIfRxPowerHighWarning is 0x010B. 0x0008 is
    /// unnamed.
    /// </summary>
    public enum TelbezoOnuAlarmID : ushort
    {
        OnuEquipmentAlarm = 0x0001,
        OnuPowerAlarm = 0x0002,
        OnuBatteryMissing = 0x0003,
        OnuBatteryFailure = 0x0004,
        OnuBatteryVoltLow = 0x0005,
        OnuPhysicalInstructionAlarm = 0x0006,
        OnuSelfTestFailure = 0x0007,
        OnuTempHighAlarm = 0x0009,
        OnuTempLowAlarm = 0x000A,
        OnuIadConnectionFailure = 0x000B,
        OnuPonIfSwitch = 0x000C,

        PonIfRxPowerHighAlarm = 0x0101,
        PonIfRxPowerLowAlarm = 0x0102,
        PonIfTxPowerHighAlarm = 0x0103,
        PonIfTxPowerLowAlarm = 0x0104,
        PonIfTxBiasHighAlarm = 0x0105,
        PonIfTxBiasLowAlarm = 0x0106,
        PonIfVccHighAlarm = 0x0107,
        PonIfVccLowAlarm = 0x0108,
        PonIfTempHighAlarm = 0x0109,
        PonIfTempLowAlarm = 0x010A,

        PonIfRxPowerHighWarning = 0x010B,
        PonIfRxPowerLowWarning = 0x010C,
        PonIfTxPowerHighWarning = 0x010D,
        PonIfTxPowerLowWarning = 0x010E,
        PonIfTxBiasHighWarning = 0x010F,
        PonIfTxBiasLowWarning = 0x0110,
        PonIfVccHighWarning = 0x0111,
        PonIfVccLowWarning = 0x0112,
        PonIfTempHighWarning = 0x0113,
        PonIfTempLowWarning = 0x0114,

        CardAlarm = 0x0201,
        CardSelfTestFailure = 0x0202,

        EthPortAutoNegFailure = 0x0301,
        EthPortLos = 0x0302,
        EthPortFailure = 0x0303,
        EthPortLoopback = 0x0304,
        EthPortCongestion = 0x0305,

        POTSPortFailure = 0x0401,
        E1PortFailure = 0x0501,
        E1TimingUnlock = 0x0502,
        E1Los = 0x0503,
    }

    public enum TelbezoOnuAuthenticationType : byte
    {
        LoidPassword = 0x01,
        Nak = 0x02,
    }

    /// <summary>
    /// Success is 0x00, so a zero-initialised result code reads as Success.
    /// </summary>
    public enum TelbezoOnuAuthenticationResultCode : byte
    {
        Success = 0x00,
        LoidDoesNotExist = 0x01,
        WrongPassword = 0x02,
        LoidConflict = 0x03,
    }

    /// <summary>
    /// The codes are sparse two-byte values from 0x0000 to 0x1F3D, not bit positions. Without
    /// [Flags], each value names one capability.
    /// </summary>
    public enum TelbezoOnuAutoCaps : ushort
    {
        OamAutoCapGlobal = 0x0000,
        OamAutoCapOther = 0x0001,
        OamAutoCapUnknown = 0x0002,
        OamAutoCap10T = 0x000E,
        OamAutoCap100T4 = 0x0017,
        OamAutoCap100TX = 0x0019,
        OamAutoCap100T2 = 0x0020,
        OamAutoCap1000X = 0x0024,
        OamAutoCapRemFault1 = 0x0025,
        OamAutoCap1000T = 0x0028,
        OamAutoCap10GBaseX = 0x0030,
        OamAutoCap10GBaseR = 0x0031,
        OamAutoCap10GBaseW = 0x0032,
        OamAutoCap10TFD = 0x008E,
        OamAutoCap100TXFD = 0x00FC,
        OamAutoCapFdxPause = 0x0138,
        OamAutoCapFdxAPause = 0x0139,
        OamAutoCapFdxSPause = 0x013A,
        OamAutoCapFdxBPause = 0x013B,
        OamAutoCap100T2FD = 0x0142,
        OamAutoCap1000XFD = 0x016A,
        OamAutoCapRemFault2 = 0x0174,
        OamAutoCap1000TFD = 0x0192,
        OamAutoCap10GBaseLX4 = 0x01E1,
        OamAutoCap10GBaseER = 0x01EB,
        OamAutoCap10GBaseLR = 0x01EC,
        OamAutoCap10GBaseSR = 0x01ED,
        OamAutoCap10GBaseEW = 0x01F5,
        OamAutoCap10GBaseLW = 0x01F6,
        OamAutoCap10GBaseSW = 0x01F7,
        OamAutoCapIsoEthernet = 0x1F3D,
    }

    public enum TelbezoMulticastLabelType : byte
    {
        IdDa = 0x00,
        IdDaVid = 0x01,
        IdDaSa = 0x02,
        IdDaipVid = 0x03,
    }

    public enum Telbezo21OnuInstanceLabel : byte
    {
        Onu = 0x00,
        Port = 0x01,
        Card = 0x02,
        Llid = 0x03,
        PonIF = 0x04,
    }

    /// <summary>
    /// Disabled is 0x01 and Enabled is 0x02 in a four-byte value; 0, the default, has no name.
    /// </summary>
    public enum Telbezo21AlarmConfigState : uint
    {
        Disabled = 0x01,
        Enabled = 0x02,
    }

    public enum Telbezo21OnuInterfaceType : uint
    {
        GE = 0x00,
        FE = 0x01,
        Voip = 0x02,
        Tdm = 0x03,
        Adsl2Plus = 0x04,
        Vdsl2 = 0x05,
        Wlan = 0x06,
        Usb = 0x07,
        CatvRF = 0x08,
    }

    /// <summary>
    /// These numbers differ from Telbezo21OnuInterfaceType: Adsl2Plus is 0x03 here but 0x04 there,
    /// and the widths are byte versus uint. Converting between the two by value changes the
    /// meaning.
    /// </summary>
    public enum Telbezo21OnuPortType : byte
    {
        Reserved = 0x00,
        Ethernet = 0x01,
        VoIP = 0x02,
        Adsl2Plus = 0x03,
        Vdsl2 = 0x04,
        E1 = 0x05,
        OtherPort = 0x06,
    }

    public enum Telbezo21UniPortLoopbackDetectionMode : uint
    {
        Deactivated = 0x01,
        Activated = 0x02,
    }

    #endregion

    #region Dynamic Bandwidth Allocation

    public enum Telbezo21OnuDbaSchedulingScheme : byte
    {
        SchedulingPriority = 0x00,
        Wrr = 0x01,
        SpWrr = 0x02,
    }

    #endregion

    #region Initial Settings

    /// <summary>
    /// Each of three modes has a non-fast bit and a fast leave bit. 0x03 sets both snooping bits,
    /// and 0x3F sets all six.
    /// </summary>
    [Flags]
    public enum TelbezoFastLeaveAbilityBitmap : byte
    {
        None = 0x00,
        NonFastLeaveInSnooping = 0x01,
        FastLeaveInSnooping = 0x02,
        NonFastLeaveInTelbezoControlled = 0x04,
        FastLeaveInTelbezoControlled = 0x08,
        NonFastLeaveInMldSnooping = 0x10,
        FastLeaveInMldSnooping = 0x20,
    }

    #endregion

    #region Voice

    public enum Telbezo21VoipProtocol : byte
    {
        H248 = 0x00,
        Sip = 0x01,
    }

    public enum Telbezo21VoiceIPMode : byte
    {
        StaticIP = 0x00,
        Dhcp = 0x01,
        Pppoe = 0x02,
    }

    public enum Telbezo21VoiceTaggingMode : byte
    {
        PassThrough = 0x00,
        Tag = 0x01,
        VlanStacking = 0x02,
    }

    public enum Telbezo21VoiceT38Mode : byte
    {
        Passthrough = 0x00,
        T38Mode = 0x01,
    }

    public enum Telbezo21VoiceFaxModemControlMode : byte
    {
        Negotiation = 0x00,
        AutoBvd = 0x01,
    }

    public enum Telbezo21H248HeartbeatMode : byte
    {
        Close = 0x00,
        H248Telbezo = 0x01,
    }

    public enum Telbezo21H248RegMode : byte
    {
        IPAddress = 0x00,
        Domain = 0x01,
        Device = 0x02,
    }

    public enum Telbezo21RtpTidMode : byte
    {
        Alignment = 0x00,
        NonAlignment = 0x01,
    }

    public enum Telbezo21IadOperation : uint
    {
        ReRegister = 0x00,
        Logout = 0x01,
        Reset = 0x02,
    }

    /// <summary>
    /// Logout is 0x03 here but 0x01 in Telbezo21IadOperation, so a value cast from one table to the
    /// other lands on a different name.
    /// </summary>
    public enum Telbezo21IadOperationStatus : uint
    {
        Registering = 0x00,
        RegSuccessful = 0x01,
        IadFault = 0x02,
        Logout = 0x03,
        IadRestarting = 0x04,
    }

    public enum Telbezo21IadPortCodecMode : uint
    {
        G711a = 0x00,
        G729 = 0x01,
        G711u = 0x02,
        G723 = 0x03,
        G726 = 0x04,
        T38 = 0x05,
    }

    public enum Telbezo21IadPortServiceState : uint
    {
        EndLocal = 0x00,
        EndRemote = 0x01,
        EndAuto = 0x02,
        Normal = 0x03,
    }

    public enum Telbezo21IadPortStatus : uint
    {
        Registring = 0x00,
        Idle = 0x01,
        Pickup = 0x02,
        Dialing = 0x03,
        Ringing = 0x04,
        Ringback = 0x05,
        Connecting = 0x06,
        Connected = 0x07,
        ReleasingConnection = 0x08,
        RegistrationFailure = 0x09,
        NotActivated = 0x0A,
    }

    #endregion

    #region Unsolicited Alarms

    /// <summary>
    /// A member without an explicit value takes the previous value plus one. So TransmitFail is 18,
    /// TransmitDegrade 19, PowerFail 65 and ExternalDyingGasp 66, and MixedNetworkError to EapolDos
    /// run 137 to 141 after HardwareError (136). Inserting a member into such a run shifts every
    /// later implicit value. All values fit in a byte; the largest is OpticalPowerLow at 165.
    /// </summary>
    public enum Alarm : byte
    {
        //Standard Alarms
        StandardLinkFault = 16,
        LossOfSignal = 17,
        TransmitFail,
        TransmitDegrade,
        MacLearningOverflow = 21,
        ReportTimeout = 23,
        OamKeepaliveTimeout = 25,
        KeyExchangeFailure = 26,
        AutoNegotiationFailure,
        ExternalLinkFault,
        Loopback = 32,
        PortDisabled,

        StandardDyingGasp = 64,
        PowerFail,
        ExternalDyingGasp,
        StandardCriticalEvent = 96,

        ExternalCriticalEvent = 98,
        StandardOtherEvent = 128,
        Temperature,
        ExternalAlarmGpio,

        StatisticsAlarm = 134,
        NumLinks,
        HardwareError,

        //TELBEZO DoS Attack Alarms
        MixedNetworkError,
        Layer3IpMacTableOverflow,
        IgmpDos,
        DhcpArpDos,
        EapolDos,
        /// <summary>
        /// SlowProtocolDos is set to 151, so 142 to 150 are unnamed; RstpProtocolDos follows as
        /// 152.
        /// </summary>
        SlowProtocolDos = 151,
        RstpProtocolDos,

        //TELBEZO Extended Alarms
        FpgaProgrammingError = 153,
        /// <summary>
        /// IgmpOutOfInternalResources through IPv6TableOverflow take 154 to 158, counting on from
        /// FpgaProgrammingError (153).
        /// </summary>
        IgmpOutOfInternalResources,
        PppoeTableOverflow,
        PppoeDos,
        HostCaptureFrameDos,
        IPv6TableOverflow,

        ImproperReportFormat = 161,
        /// <summary>
        /// OnuFlashBusy is 162 and LoopDetected is 164, each one past the explicit value before it.
        /// </summary>
        OnuFlashBusy,
        NoReportsOnEponPort = 163,
        LoopDetected,
        OpticalPowerLow
    }

    #endregion

    #region IgmpSnooping

    /// <summary>
    /// The five bits run 0x01 to 0x10 in a four-byte field. OltForwarding | LeaveNotification is
    /// 0x05, and bits above 0x10 have no name.
    /// </summary>
    [Flags]
    public enum AutoIgmpFlags : uint
    {
        None = 0x00,
        OltForwarding = 0x01,
        OnuForwarding = 0x02,
        LeaveNotification = 0x04,
        ProxyGenerated = 0x08,
        BadChecksum = 0x10,
    }

    #endregion

    #endregion
}
