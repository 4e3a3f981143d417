namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// FecPerLink defers the FEC setting to each link instead of setting both directions.
    /// </summary>
    public enum FecMode : byte
    {
        /// <summary>
        /// The ONU FEC mode is disabled for both directions.
        /// </summary>
        FecOff = 0x00,

        /// <summary>
        /// The ONU FEC mode is enabled for both directions.
        /// </summary>
        FecOn = 0x01,

        /// <summary>
        /// The ONU FEC mode is specified by the LLID Index.
        /// </summary>
        FecPerLink = 0x02
    }
}
