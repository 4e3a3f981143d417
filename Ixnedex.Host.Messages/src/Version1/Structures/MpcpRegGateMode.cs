namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// Ixnedex is 0 and is the default.
    /// </summary>
    public enum MpcpRegGateMode : byte
    {
        /// <summary>
        /// The MPCP parameters are managed by Ixnedex firmware - this is the default for normal operation.
        /// </summary>
        Ixnedex = 0x00,

        /// <summary>
        /// The MPCP parameters are managed by host hardware - the firmware will mask automatically queue level updates
        /// forwarded from the ONU.
        /// </summary>
        Custom = 0x01
    }
}
