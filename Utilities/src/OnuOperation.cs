namespace Utilities
{
    /// <summary>
    /// used by the SmartActions
    /// to determine which onuOperations they can perform.
    /// </summary>
    public enum OnuOperation
    {
        None             = 0,
        ResetNvs         = 1,
        ResetOnu         = 2,
        RegisterLinks    = 4,
        /// <summary>
        /// ResetOnu | RegisterLinks = 6; ResetNvsOnuAndReregister adds ResetNvs for 7.
        /// </summary>
        ResetAndReregister = ResetOnu | RegisterLinks,
        ResetNvsOnuAndReregister = ResetNvs | ResetAndReregister,

        /// <summary>
        /// Names OltMessages' ManagementOnu.PerformOnuOperation uses for the three steps above.
        /// </summary>
        WriteDefaults = ResetNvs,
        Reset = ResetOnu,
        Reregister = RegisterLinks
    }
}
