namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System;

    [Flags]
    public enum SlaDbaOptions : byte
    {
        /// <summary>
        /// Only bits 0 and 1 carry meaning.
        /// </summary>
        None = 0,

        /// <summary>
        /// Forces the report to be reported at every opportunity, even if no update is available.
        /// </summary>
        ForceReport = (1 << 0),

        /// <summary>
        /// Disables always uplifting congested OAM queues from DBA reports.
        /// </summary>
        DisableOamUplift = (1 << 1),

        /// <summary>
        /// All sets every bit, including the six undefined ones, so it is not equal to ForceReport
        /// | DisableOamUplift, which is 0x03.
        /// </summary>
        All = 0xFF
    }
}
