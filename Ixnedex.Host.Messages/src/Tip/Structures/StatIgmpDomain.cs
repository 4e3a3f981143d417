/*
 * IgmpDomain counter ids 0x01 to 0x23 in sequence. From CpyRxRptFramesUp on, counters come in
 * Up/Dn pairs at consecutive ids with Up on the odd id, e.g. 0x03 Up and 0x04 Dn, through 0x1A.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public enum StatIgmpDomain : byte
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
        /// <summary>
        /// From here the Gen counters each have a single direction, reports and leaves Up and
        /// queries Dn, in runs of three starting at 0x1B, 0x1E and 0x21.
        /// </summary>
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
}
