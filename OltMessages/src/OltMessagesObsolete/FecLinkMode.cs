namespace OltMessagesObsolete
{
    /// <summary>
    /// This is the config from the OLT to the ONT to force an ONT to enable FEC receipt.
    /// </summary>
    public enum FecLinkMode : byte
    {
        /// <summary>
        /// ONT will not look for FEC.
        /// </summary>
        Disabled = 0,

        /// <summary>
        /// ONT will enable its FEC receive side. If OLT is not transmitting FEC,
        /// the performance of the downstream link will suffer.
        /// </summary>
        Enabled = 1
    }
}
