using System;

// Statistic groups and elements of the Tk statistics messages. Members
// and values follow the host interface enums Ixnedex.Host.Messages.Tip.Structures.Stat*, which
// describe the same statistic identifiers.

namespace VelvaLin.Statistics
{
    [Comment("Statistic groups")]
    public enum TkStatGroup : ushort
    {
        EponLifRx = 0x0A,
        EponLifTx = 0x0B,
        EponMacRx = 0x0C,
        EponMacTx = 0x0D,
        NniRx = 0x0E,
        NniTx = 0x0F,
        LinkRx = 0x10,
        LinkTx = 0x11,
        UniRx = 0x12,
        UniTx = 0x13,
        OnuEponRx = 0x14,
        OnuEponTx = 0x15,
        OnuLinkRx = 0x16,
        OnuLinkTx = 0x17,
        OnuQueue = 0x18,
        OltQueue = 0x19,
        IgmpGlobal = 0x1A,
        IgmpDomain = 0x1B,
        Dos = 0x1C,
        AppCapture = 0x1D,
        LueUser = 0x1E
    }

    [Comment("Statistic elements for the 'AppCapture' group")]
    public enum TkStatAppCapture : byte
    {
        None = 0x00,
        FramesCaptured = 0x01,
        All = 0xFF
    }

    [Comment("Statistic elements for the 'Dos' group")]
    public enum TkStatDos : byte
    {
        None = 0x00,
        DroppedFrames = 0x01,
        All = 0xFF
    }

    [Comment("Statistic elements for the 'EponLifRx' group")]
    public enum TkStatEponLifRx : byte
    {
        None = 0x00,
        Byte = 0x01,
        Frame = 0x02,
        Crc8Err = 0x03,
        ErrPkt = 0x04,
        CodeErr = 0x05,
        FecBlkOk = 0x06,
        FecBlkCor = 0x07,
        FecBlkUnCor = 0x08,
        FecCorByte = 0x09,
        PostFecFrame = 0x0A,
        PostFecBadFrame = 0x0B,
        PreFecFrame = 0x0C,
        PreFecBadFrame = 0x0D,
        LaserIdlePower = 0x0E,
        FecPacketTooLongEvents = 0x0F,
        All = 0xFF
    }

    [Comment("Statistic elements for the 'EponLifTx' group")]
    public enum TkStatEponLifTx : byte
    {
        None = 0x00,
        Bytes = 0x01,
        Frames = 0x02,
        FecBlk = 0x03,
        LaserPower = 0x04,
        LaserVcc = 0x05,
        LaserBias = 0x06,
        LaserTemp = 0x07,
        All = 0xFF
    }

    [Comment("Statistic elements for the 'EponMacRx' group")]
    public enum TkStatEponMacRx : byte
    {
        None = 0x00,
        Bytes = 0x01,
        Frames = 0x02,
        UnicastFrames = 0x03,
        MulticastFrames = 0x04,
        BroadcastFrames = 0x05,
        Undersize = 0x06,
        Oversize = 0x07,
        CrcError = 0x08,
        MpcpFrames = 0x09,
        MpcpBytes = 0x0A,
        Reports = 0x0B,
        ReportAbort = 0x0C,
        OamFrames = 0x0D,
        OamBytes = 0x0E,
        LlidError = 0x0F,
        DropUngranted = 0x10,
        RegisterReq = 0x11,
        RegisterAck = 0x12,
        All = 0xFF
    }

    [Comment("Statistic elements for the 'EponMacTx' group")]
    public enum TkStatEponMacTx : byte
    {
        None = 0x00,
        Bytes = 0x01,
        Frames = 0x02,
        UnicastFrames = 0x03,
        MulticastFrames = 0x04,
        BroadcastFrames = 0x05,
        MpcpFrames = 0x06,
        MpcpBytes = 0x07,
        MpcpDiscoveryTimeouts = 0x08,
        MpcpDiscoveryWindows = 0x09,
        GateFrames = 0x0A,
        OamFrames = 0x0B,
        OamBytes = 0x0C,
        RegisterReq = 0x0D,
        RegisterAck = 0x0E,
        Reports = 0x0F,
        All = 0xFF
    }

    [Comment("Statistic flags")]
    [Flags]
    public enum TkStatFlags : byte
    {
        None = 0,
        Reset = (1 << 0x00),
        NotSupported = (1 << 0x01),
        NoZeroes = (1 << 0x02),
        SilentAlarm = (1 << 0x03)
    }

    [Comment("Statistic elements for the 'IgmpDomain' group")]
    public enum TkStatIgmpDomain : byte
    {
        None = 0x00,
        Bandwidth = 0x01,
        JoinRefusedBwMaxExceeded = 0x02,
        CpyRxRptFramesUp = 0x03,
        CpyRxRptFramesDn = 0x04,
        CpyRxLeaveFramesUp = 0x05,
        CpyRxLeaveFramesDn = 0x06,
        CpyRxQueryFramesUp = 0x07,
        CpyRxQueryFramesDn = 0x08,
        CpyRxOtherFramesUp = 0x09,
        CpyRxOtherFramesDn = 0x0a,
        CpyRxFwdRptFramesUp = 0x0b,
        CpyRxFwdRptFramesDn = 0x0c,
        CpyRxFwdLeaveFramesUp = 0x0d,
        CpyRxFwdLeaveFramesDn = 0x0e,
        CpyRxFwdQueryFramesUp = 0x0f,
        CpyRxFwdQueryFramesDn = 0x10,
        CpyRxFwdOtherFramesUp = 0x11,
        CpyRxFwdOtherFramesDn = 0x12,
        CpyProcessedRptFramesUp = 0x13,
        CpyProcessedRptFramesDn = 0x14,
        CpyProcessedLeaveFramesUp = 0x15,
        CpyProcessedLeaveFramesDn = 0x16,
        CpyProcessedQueryFramesUp = 0x17,
        CpyProcessedQueryFramesDn = 0x18,
        CpyProcessedOtherFramesUp = 0x19,
        CpyProcessedOtherFramesDn = 0x1a,
        CpyGenRptFramesUp = 0x1b,
        CpyGenLeaveFramesUp = 0x1c,
        CpyGenQueryFramesDn = 0x1d,
        CpyGenFwdRptFramesUp = 0x1e,
        CpyGenFwdLeaveFramesUp = 0x1f,
        CpyGenFwdQueryFramesDn = 0x20,
        CpyGenSentRptFramesUp = 0x21,
        CpyGenSentLeaveFramesUp = 0x22,
        CpyGenSentQueryFramesDn = 0x23,
        All = 0xFF
    }

    [Comment("Statistic elements for the 'IgmpGlobal' group")]
    public enum TkStatIgmpGlobal : byte
    {
        None = 0x00,
        Bandwidth = 0x01,
        JoinRefusedDueToProvToReject = 0x02,
        JoinRefusedCouldNotMap = 0x03,
        JoinRefusedFifoAllocForceFail = 0x04,
        JoinRefusedFifoAllocPickFail = 0x05,
        JoinRefusedMaxBwExceeded = 0x06,
        JoinRefusedTooManyGroups = 0x07,
        JoinRefusedDueToNotIpMcAddr = 0x08,
        JoinFailedNoTableRoom = 0x09,
        JoinIgnoredDueToInAlwaysFwdRange = 0x0A,
        JoinDuringLmqSequence = 0x0B,
        JoinForGroupAlreadyJoined = 0x0C,
        JoinForGroupNotAlreadyJoined = 0x0D,
        LeavesForKnownGroupRx = 0x0E,
        LeavesForUnknownGroupRx = 0x0F,
        LeavesWhileInLmqCycle = 0x10,
        LeaveTxDueToGenTimerExpired = 0x11,
        LeaveTxDueToLastMemQueryCtrExpired = 0x12,
        LeaveTxDueToProxyGoingDown = 0x13,
        GeneralQueryMsgsRx = 0x14,
        GeneralQueryMsgsTx = 0x15,
        GroupSpecQueryMsgsRxKnownGroup = 0x16,
        GroupSpecQueryMsgsRxUnknownGroup = 0x17,
        GroupSpecQueryMsgsTx = 0x18,
        ReportMsgsTx = 0x19,
        ReportsInRespToGeneralQueryTx = 0x1a,
        ReportsInRespToGroupSpecQueryTx = 0x1b,
        TimerCreateFailures = 0x1c,
        DiscardMsgs = 0x1d,
        UnknownMsgs = 0x1e,
        InvalidMsgs = 0x1f,
        MsgAllocFailures = 0x20,
        MsgSendFailures = 0x21,
        BadIgmpCsum = 0x22,
        BadIpCsum = 0x23,
        All = 0xFF
    }

    [Comment("Statistic elements for the 'LinkRx' group")]
    public enum TkStatLinkRx : byte
    {
        None = 0x00,
        Bytes = 0x01,
        Frames = 0x02,
        UnicastFrames = 0x03,
        MulticastFrames = 0x04,
        BroadcastFrames = 0x05,
        Rx64ByteFrames = 0x06,
        Rx65_127ByteFrames = 0x07,
        Rx128_255ByteFrames = 0x08,
        Rx256_511ByteFrames = 0x09,
        Rx511_1023ByteFrames = 0x0A,
        Rx1024_1518ByteFrames = 0x0B,
        Greater1518ByteFrames = 0x0C,
        UndersizeFrames = 0x0D,
        OversizeFrames = 0x0E,
        FcsErrors = 0x0F,
        LineCodeErrors = 0x10,
        MpcpFrames = 0x11,
        MpcpBytes = 0x12,
        MpcpRegisterReq = 0x13,
        MpcpRegisterAck = 0x14,
        ReportFrames = 0x15,
        ReportBytes = 0x16,
        OamFrames = 0x17,
        OamBytes = 0x18,
        MpcpRegisters = 0x19,
        MpcpGates = 0x1A,
        LineCodeErrorMax = 0x1B,
        LaserPower = 0x1C,
        All = 0xFF
    }

    [Comment("Statistic elements for the 'LinkTx' group")]
    public enum TkStatLinkTx : byte
    {
        None = 0x00,
        Bytes = 0x01,
        Frames = 0x02,
        UnicastFrames = 0x03,
        MulticastFrames = 0x04,
        BroadcastFrames = 0x05,
        Tx64ByteFrames = 0x06,
        Tx65_127ByteFrames = 0x07,
        Tx128_255ByteFrames = 0x08,
        Tx256_511ByteFrames = 0x09,
        Tx511_1023ByteFrames = 0x0A,
        Tx1024_1518ByteFrames = 0x0B,
        Greater1518ByteFrames = 0x0C,
        FcsErrors = 0x0D,
        MpcpFrames = 0x0E,
        MpcpBytes = 0x0F,
        MpcpLinkFrames = 0x10,
        MpcpRegister = 0x11,
        MpcpGates = 0x12,
        GateFrames = 0x13,
        GateBytes = 0x14,
        OamFrames = 0x15,
        OamBytes = 0x16,
        All = 0xFF
    }

    [Comment("Statistic elements for the 'LueUser' group")]
    public enum TkStatLueUser : byte
    {
        None = 0x00,
        Bytes = 0x01,
        Frames = 0x02,
        All = 0xFF
    }

}
