namespace FrameLib
{
    //http://www.networksorcery.com/enp/protocol/ip/option026.htm

    /// <summary>
    /// Rate definitions for QuickStart option
    /// </summary>
    public enum FlQuickStartFunction : byte
    {
        RateRequest = 0x00,
        /// <summary>
        /// Function 0x08 marks an approved rate, while 0x00 marks a request.
        /// </summary>
        ApprovedRate = 0x08,
    };
}
