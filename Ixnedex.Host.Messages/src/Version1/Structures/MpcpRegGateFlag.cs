namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// This is a flags byte with only bit 0 defined. It has no [Flags] attribute.
    /// </summary>
    public enum MpcpRegGateFlag : byte
    {
        None = 0,

        /// <summary>
        /// Forces a report on every grant opportunity.
        /// </summary>
        ForceReport = (1 << 0)
    }
}
