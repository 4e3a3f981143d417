namespace FrameLib
{
    /// <summary>
    /// Identity type values for an IA
    /// </summary>
    public enum FlFactoryDhcpV6IaType : byte
    {
        /// <summary>
        /// Construct an IA_NA
        /// </summary>
        Address,
        /// <summary>
        /// Construct an IA_TA
        /// </summary>
        TempAddress,
        /// <summary>
        /// Construct an IA_PD
        /// </summary>
        Prefix
    };
}
