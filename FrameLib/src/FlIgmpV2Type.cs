namespace FrameLib
{
    /// <summary>
    /// Type codes for IGMPv2
    /// </summary>
    public enum FlIgmpV2Type : byte
    {
        /// <summary>
        /// Query 0x11 is also the IGMPv3 query value, so the type byte alone does not tell the
        /// versions apart.
        /// </summary>
        Query = 0x11,
        Report = 0x16,
        Leave = 0x17
        , LeaveGroup = Leave, QueryResponse = Report
    };
}
