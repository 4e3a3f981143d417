namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Specifies the type of a TFTP session.
    /// </summary>
    public enum TftpSessionType : byte
    {
        /// <summary>
        /// A zeroed field reads as None.
        /// </summary>
        None = 0,

        /// <summary>
        /// This is an ONU running the legacy protocol.
        /// </summary>
        IxnedexOnu = 1,

        /// <summary>
        /// This is an OLT running the legacy protocol.
        /// </summary>
        IxnedexOlt = 2,

        /// <summary>
        /// These types have no summary.
        /// </summary>
        Lorretor = 3,
        TelbezoOnu = 4,
    }
}
