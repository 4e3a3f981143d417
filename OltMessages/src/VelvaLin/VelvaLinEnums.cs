using System;

// Enums of the Tk messages. Their members and values follow the
// host interface enums of the same name without "Tk" (Ixnedex.Host.Messages.Tip.Structures),
// which describe the same wire fields.

namespace VelvaLin.Security
{
    [Comment("Link encryption mode")]
    public enum TkEncryptMode : byte
    {
        None = 0,
        Ixnedex = 1,
        Telbezo = 2
    }
}

namespace VelvaLin.PortManagement
{
    [Comment("Port speed")]
    public enum TkPortSpeed : byte
    {
        TenMbps = 0x00,
        OneHundredMbps = 0x01,
        OneGbps = 0x02,
        TwoGDownOneGUp = 0x03,
        TenGDownOneGUp = 0x04,
        TenGDownTenGUp = 0x05
    }

    [Comment("MDI mode of a port")]
    public enum TkMdiMode : byte
    {
        None = 0,
        Auto = 1,
        Manual = 2,
        Crossover = 3
    }

    [Comment("FEC mode of a port")]
    public enum TkFecMode : byte
    {
        Off = 0,
        On = 1,
        PerLink = 2,
        PerOnu = 3
    }

    [Comment("Raman mitigation mode")]
    public enum TkRamanMitigationMode : byte
    {
        Off = 0,
        IdlePacketInsert = 1,
        Scramble = 2
    }

    [Flags]
    [Comment("Auto-negotiation capabilities of an ONU port")]
    public enum TkOnuAutoNegoCaps : ushort
    {
        None = 0x0000,
        HalfDuplex = 0x0001,
        FullDuplex = 0x0002,
        Mbps10 = 0x0004,
        Mbps100 = 0x0008,
        Mbps1000 = 0x0010,
        Mbps10000 = 0x0020,
        FlowCtrl = 0x0040,
        AutoMdi = 0x0080,
        Mbps2000 = 0x8000
    }

    [Comment("Priority source of a frame")]
    public enum TkOnuPriType : byte
    {
        Cos = 0,
        Tos = 1,
        DiffServ = 2
    }
}

namespace VelvaLin.OltManagement
{
    [Comment("MPCP registration gate mode")]
    public enum TkMpcpRegGateMode : byte
    {
        Ixnedex = 0,
        Custom = 1
    }

    [Flags]
    [Comment("MPCP registration gate flags")]
    public enum TkMpcpRegGateFlag : byte
    {
        None = 0x00,
        ForceReport = 0x01
    }

    [Comment("State of an OAM extension set")]
    public enum TkOamExtensionSetState : byte
    {
        Disabled = 0,
        Enabled = 1,
        Capture = 2
    }

    [Comment("Type of an OAM extension set")]
    public enum TkOamExtensionSetType : byte
    {
        Unused = 0,
        Ixnedex = 1,
        Telbezo = 2,
        Velbenex = 3,
        Kt = 4
    }
}

namespace VelvaLin.Pppoe
{
    [Flags]
    [Comment("PPPoE options (legacy form)")]
    public enum TkOltLegacyPppoeMode : ushort
    {
        None = 0,
        SnoopingEnable = 0x0001,
        SendPadtToServer = 0x0002,
        SendPadtToClient = 0x0004,
        PppoePlusEnable = 0x0008
    }

    [Flags]
    [Comment("PPPoE options")]
    public enum TkOltPppoeMode : ushort
    {
        None = 0,
        PppoeSnooping = 0x0001,
        PppoeAutoReport = 0x0002,
        SendPadtToServer = 0x0008,
        SendPadtToClient = 0x0010,
        PppoePlus = 0x0020
    }
}

namespace VelvaLin.OltLowLevel
{
    [Comment("Optical monitoring hardware of the OLT")]
    public enum TkOltOpticalHardwareType : byte
    {
        None = 0,
        Sff8472 = 1,
        Adc7992 = 2,
        Adc7992Hybrid = 3,
        StrobeOnly = 4
    }

    [Comment("Run mode of the optical monitoring")]
    public enum TkOltOpticalRunMode : byte
    {
        Off = 0,
        On = 1,
        NoIdle = 2,
        Idle = 3,
        Single = 4
    }
}

namespace VelvaLin.Rstp
{
    [Comment("RSTP bridge mode of an ONU")]
    public enum TkOnuRstpBridgeMode : byte
    {
        Disabled = 0,
        PassThrough = 1,
        Enabled = 2,
        KTLoopDetect = 3
    }

    [Comment("RSTP state of an ONU port")]
    public enum TkOnuRstpPortState : byte
    {
        Invalid = 0,
        Disabled = 1,
        Blocking = 2,
        Listening = 3,
        Learning = 4,
        Forwarding = 5,
        Broken = 6
    }
}

namespace VelvaLin.Orphan
{
    [Comment("What to do with passed-through frames")]
    public enum TkPassThroughAction : byte
    {
        DropHardware = 0x00,
        ForwardHardware = 0x01,
        DropSoftware = 0x02,
        ForwardSoftware = 0x03
    }
}

namespace VelvaLin.OnuManagement
{
    [Comment("Extensions that follow the legacy ONU information")]
    public enum TkLegacyOnuInfoExtensions : byte
    {
        None = 0,
        Ixnedex = 1
    }
}
