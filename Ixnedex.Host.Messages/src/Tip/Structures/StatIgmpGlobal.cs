/*
 * IgmpGlobal counter ids 0x01 to 0x23 in sequence, with None 0x00 and All 0xFF. Related counters
 * sit in runs: join refusals and failures at 0x02 to 0x09, other join outcomes to 0x0D, leaves to
 * 0x13, then query and report messages to 0x1B.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum StatIgmpGlobal : byte
    {
        None = 0x00,
        Bandwidth = 0x01,
        /// <summary>
        /// MulticastPickWinner 
        /// </summary>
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
        /// <summary>
        /// 0x1C to 0x23 count failures and rejected messages, ending with the IGMP and IP checksum
        /// counters.
        /// </summary>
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
}
