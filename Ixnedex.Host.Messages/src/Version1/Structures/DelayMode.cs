namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// Determines the delay mode for a specific ONU queue.
    /// </summary>
    public enum DelayMode : ushort
    {
        /// <summary>
        /// All frames in this queue are out of profile and tagged as low frame loss.
        /// </summary>
        Tolerant = 0x00,

        /// <summary>
        /// All frames in this queue are in profile and are frame loss sensitive.
        /// </summary>
        Sensitive = 0x01
    }
}
