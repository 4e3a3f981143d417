namespace VelvaLin
{
    /// <summary>
    /// Possible modes names for Information parts of member attributes
    /// </summary>
    public enum DisplayModeInfo
    {
        /// <summary>
        /// Do nothing
        /// </summary>
        None,
        /// <summary>
        /// Report member var in bytes as a long hex string
        /// </summary>
        AsHex,
        /// <summary>
        /// Report member var in bytes as a decimal dotted string
        /// </summary>
        DottedDecimal
    }
}
