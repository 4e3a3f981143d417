using System;
using AutoPacker;

// Message identifiers and classifier constants of Tk message classes.
// The identifier values are not known from the code; they are chosen so that no two message
// classes share an identifier (TkMessageClassifierAttribute requires unique identifiers) and
// autonomous ones lie in the autonomous range (0x8000 and up; 0x8010 and up for multi-part).

namespace VelvaLin
{
    /// <summary>
    /// Identifiers of the legacy ("Tek") messages; constants so that they can be attribute
    /// arguments of TkMessageClassifier directly.
    /// </summary>
    public static class TekMessageID
    {
        public const ushort OnuInformation = 0x0500;
        public const ushort LoadInformation = 0x0501;
        public const ushort QueueConfig = 0x0502;
        public const ushort SetQueueConfig = 0x0503;
        public const ushort Reset = 0x0504;
        public const ushort RestoreDefaults = 0x0505;
        public const ushort LinkOamRate = 0x0506;
        public const ushort SetLinkOamRate = 0x0507;
        public const ushort OltLinks = 0x0508;
        public const ushort OltKnownLinks = 0x0509;
        public const ushort OltBlockedLinks = 0x050A;
        public const ushort BlockLink = 0x050B;
        public const ushort UnblockLink = 0x050C;
        public const ushort OltClearLink = 0x050D;
        public const ushort OltForceLinkRediscovery = 0x050E;
        public const ushort EnableUserTraffic = 0x050F;
        public const ushort DisableUserTraffic = 0x0510;
        public const ushort TekBroadcastQueue = 0x0511;
        public const ushort SetTekBroadcastQueue = 0x0512;
        public const ushort TekFieldSelectors = 0x0513;
        public const ushort SetTekFieldSelectors = 0x0514;
        public const ushort AutoLinkDiscovery = 0x8009;
    }

    /// <summary>
    /// Identifiers of the statistics, pass-through and RSTP messages.
    /// </summary>
    public static class MsgType
    {
        public const ushort TkMsgStatistics = 0x0540;
        public const ushort TkMsgOltResetStatistics = 0x0541;
        public const ushort TkMsgOnuResetStatistics = 0x0542;
        public const ushort TkMsgOltPortPassThrough = 0x0543;
        public const ushort TkMsgOltPortPassThroughGet = 0x0544;
        public const ushort TkMsgOltPortPassThroughStats = 0x0545;
        public const ushort TkMsgOnuFwControlRstp = 0x0546;
        public const ushort TkMsgOnuFwStatusRstp = 0x0547;
    }

    public enum TkMessageIds : ushort
    {
        ONU_LINK_LACP = 0x0560,
        AUTO_MULTI_ONU_LINK_LACP = 0x8019
    }

    /// <summary>
    /// Message kinds of the autonomous Tk messages.
    /// </summary>
    public enum AutonomousMessageTypes
    {
        Autonomous = (int)MessageTypes.TK_AUTO_MSG
    }

    /// <summary>
    /// Which directions a message class handles: sent to the OLT, received from it, or
    /// received and processed again (autonomous).
    /// </summary>
    [Flags]
    public enum MessageHandling
    {
        TypeSendFlags = (int)PackAttributes.PackAlways,
        TypeRecvFlags = (int)PackAttributes.UnpackAlways,
        TypeReprocessFlags = (int)MessageTypes.AutoMessage
    }

    /// <summary>
    /// Field flags of the PPPoE parameters: READABLE fields come back in a read (get) reply,
    /// WRITEABLE ones go out in a write (set) request, ENTITY fields name the entity in both,
    /// AUTOOUT ones are only reported. NETWORK marks network byte order (the packer's order).
    /// </summary>
    public static class Attr
    {
        public const PackAttributes READABLE = PackAttributes.UnpackOnGet;
        public const PackAttributes WRITEABLE = PackAttributes.PackOnSet;
        public const PackAttributes ENTITY = PackAttributes.PackOnGet | PackAttributes.PackOnSet | PackAttributes.UnpackOnGet | PackAttributes.UnpackOnSet;
        public const PackAttributes AUTOOUT = PackAttributes.UnpackOnGet;
        public const PackAttributes NETWORK = (PackAttributes)(1 << 21);
    }

    /// <summary>
    /// In which message contexts a field is packed or unpacked.
    /// </summary>
    public static class MessageContext
    {
        public const PackAttributes TransmissionRequest = PackAttributes.PackAlways;
        public const PackAttributes ResponseSuccess = PackAttributes.UnpackAlways;
        public const PackAttributes AutonomousSuccess = PackAttributes.UnpackAlways;
        public const PackAttributes MultiAutonomousMiddle = PackAttributes.UnpackAlways;
        public const PackAttributes MultiAutonomousFinal = PackAttributes.UnpackAlways;
    }

    /// <summary>
    /// What a field describes (display markers; they carry no pack or unpack bit).
    /// </summary>
    public static class MessageFieldDescriptions
    {
        public const PackAttributes LINK_BITMAP = (PackAttributes)(1 << 21);
        public const PackAttributes ONU_LLID = (PackAttributes)(1 << 21);
    }
}

namespace VelvaLin.Loopback
{
    public enum LoopbackMsgTypes : ushort
    {
        OnuLoopbackTest = 0x0561,
        EnableLoopback = 0x0562,
        DisableLoopback = 0x0563
    }
}

namespace VelvaLin.Igmp
{
    /// <summary>
    /// Identifiers of the IGMP management conversations: get-config requests (Req), their
    /// confirmations (Cfm) and indications (Ind), set-config indications and clears.
    /// </summary>
    public enum ConversationTypes : ushort
    {
        HmGetCfgReq0 = 0x0700,
        HmGetCfgReq1 = 0x0701,
        HmGetCfgReq2 = 0x0702,
        HmGetCfgReq3 = 0x0703,
        HmGetCfgReq4 = 0x0704,
        HmGetCfgReq6 = 0x0706,
        HmGetCfgReq8 = 0x0708,
        HmGetCfgReq9 = 0x0709,
        HmGetCfgReq10 = 0x070A,
        HmGetCfgReqD = 0x070D,
        HmGetCfgCfm0 = 0x0710,
        HmGetCfgCfm1 = 0x0711,
        HmGetCfgCfm2 = 0x0712,
        HmGetCfgCfm4 = 0x0714,
        HmGetCfgCfm6 = 0x0716,
        HmGetCfgCfm8 = 0x0718,
        HmGetCfgInd0 = 0x0720,
        HmGetCfgInd1 = 0x0721,
        HmGetCfgInd4 = 0x0724,
        HmGetCfgInd6 = 0x0726,
        HmSetCfgInd1 = 0x0731,
        HmSetCfgInd2 = 0x0732,
        HmSetCfgInd3 = 0x0733,
        HmSetCfgInd4 = 0x0734,
        HmSetCfgInd7 = 0x0737,
        HmSetCfgInd8 = 0x0738,
        HmSetCfgInd10 = 0x073A,
        HmSetCfgClr3 = 0x0743,
        HmSetCfgClr9 = 0x0749,

        // Get-config requests of ONU conversations whose number an OLT conversation (or, for 4,
        // another ONU conversation) also uses; the message ID registry needs one class per ID.
        HmOnuGetCfgReq1 = 0x0751,
        HmOnuGetCfgReq2 = 0x0752,
        HmOnuGetCfgReq4 = 0x0754,
        HmOnuGetCfgReq8 = 0x0758
    }
}
