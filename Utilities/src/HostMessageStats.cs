namespace Utilities
{
    /// <summary>
    /// This is used in regression results to tell the table generator when doing test details and test
    /// summaries to print or not print host packet stats.
    /// </summary>
    public enum HostMessageStats
    {
        None,
        PerRun,
        PerTest
    }
}
