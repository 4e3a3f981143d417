/*
 * Flag bits for report modes; SimpleReportMode is zero, so it means no other bit is set.
 */
using System;

namespace Utilities
{
    [Flags]
    public enum ReportMode : byte
    {
        SimpleReportMode = 0x00,
        IxnedexReportMode = 0x01,
        TelbezoReportMode = 0x02,
        NttReportMode = 0x04,
        ManualReportMode = 0x08
    }
}
