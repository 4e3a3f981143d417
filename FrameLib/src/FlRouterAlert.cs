namespace FrameLib
{
    /// <summary>
    /// Router alert values
    /// </summary>
    public enum FlRouterAlert : ushort
    {
        /// <summary>
        /// Zero, equal to RouterAlert.Mld.
        /// </summary>
        Examine = 0
    };
}
