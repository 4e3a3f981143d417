namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// Upstream is 0.
    /// </summary>
    public enum Direction : byte
    {
        /// <summary>
        /// The Up/Tx side of the configuration - i.e. ONU-to-OLT for an OLT, ONU-to-UNI for an ONU.
        /// </summary>
        Upstream = 0x00,

        /// <summary>
        /// The Down/Rx side of the configuration - i.e. OLT-to-ONU for an OLT, UNI-to-ONU for an ONU.
        /// </summary>
        Downstream = 0x01
    }
}
