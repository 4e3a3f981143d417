/*
 * Sixteen-bit leaf codes that name the extended attributes, arranged in sparse groups.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    public enum TelbezoLeafExtAttribute : ushort
    {
        /// <summary>
        /// End is zero; the codes jump between groups, for example from 0x0C to 0x11 and from 0x17
        /// to 0x21, so an unlisted value cast to this type has no name.
        /// </summary>
        End = 0x00,
        OnuSerialNumber = 0x01,
        FirmwareVersion = 0x02,
        ChipsetID = 0x03,
        OnuCapabilities1 = 0x04,
        OpticalTransceiverDiagnosis = 0x05,
        ServiceSla = 0x06,
        OnuCapabilities2 = 0x07,
        HoldoverConfig = 0x08,
        MxuManageGlobalParameter = 0x09,
        MxuManageSnmpParameter = 0x0A,
        ActivePonIFAdmin = 0x0B,
        OnuCapabilities3 = 0x0C,
        EthLinkState = 0x11,
        EthPortPause = 0x12,
        EthPortPolicing = 0x13,
        VoipPort = 0x14,
        E1Port = 0x15,
        EthPortDownRateLimiting = 0x16,
        PortLoopDetect = 0x17,
        Vlan = 0x21,
        ClassificationAndMarking = 0x31,
        MulticastVlan = 0x41,
        MulticastTagOperation = 0x42,
        MulticastSwitch = 0x43,
        MulticastControl = 0x44,
        GroupMax = 0x45,
        FastLeaveAbility = 0x46,
        /// <summary>
        /// FastLeaveAdminState is 0x47, while the action FastLeaveAdminControl in
        /// TelbezoLeafExtAction takes 0x48; attributes and actions are kept in separate enums.
        /// </summary>
        FastLeaveAdminState = 0x47,
        LlidQueueConfig = 0x51,
        IadInformation = 0x61,
        VoipGlobalParameters = 0x62,
        H248Parameters = 0x63,
        H248UserTidInformation = 0x64,
        H248RtpTidConfiguration = 0x65,
        H248RtpTidInformation = 0x66,
        SipParameters = 0x67,
        SipUserParameters = 0x68,
        FaxModemConfiguration = 0x69,
        H248IadOperationStatus = 0x6A,
        PotsStatus = 0x6B,
        IadOperation = 0x6C,
        SipDigitMap = 0x6D,
        /// <summary>
        /// The alarm codes start a new group at 0x81, after SipDigitMap at 0x6D.
        /// </summary>
        AlarmAdminState = 0x81,
        AlarmThreshold = 0x82,
    }
}
