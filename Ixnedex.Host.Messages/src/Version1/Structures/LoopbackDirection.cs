namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// The codes start at 1, so 0 is unnamed.
    /// </summary>
    public enum LoopbackDirection : byte
    {
        /// <summary>
        /// Start the loopback at the input of the upstream and loop back to the downstream.
        /// </summary>
        UpstreamToDownstream = 0x01,

        /// <summary>
        /// Start the loopback at the input of the downstream and loop back to the upstream.
        /// </summary>
        DownstreamToUpstream = 0x02
    }
}
