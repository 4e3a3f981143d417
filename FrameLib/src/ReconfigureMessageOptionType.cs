namespace FrameLib
{
    /// <summary>
    /// Indicates the type of response expected from the client
    /// </summary>
    public enum ReconfigureMessageOptionType : byte
    {
        /// <summary>
        /// Requests that the client begin a renew process
        /// </summary>
        Renew = 5,
        /// <summary>
        /// Request that the client send a reply requesting updated information
        /// </summary>
        InformationRequest = 11
    }
}
