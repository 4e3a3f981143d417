namespace VelvaLin.Tftp
{
    #region TFTP Types...

    /// <summary>
    /// Possible status codes of TFTP upgrade sessions.
    /// </summary>
    [Comment("Possible types of TFTP upgrade sessions")]
    public enum TkTftpSessionStatusCode : byte
    {
        /// <summary>
        /// Transfer is allocated but not yet started.
        /// </summary>
        [Comment("Transfer is allocated but not yet started")]
        Allocated = 0,

        /// <summary>
        /// Transfer is currently transferring.
        /// </summary>
        [Comment("Transfer is currently transferring")]
        Transferring = 1,

        /// <summary>
        /// Transfer has completed successfully.
        /// </summary>
        [Comment("Transfer has completed successfully")]
        CompletedSuccess = 2,

        /// <summary>
        /// An error occurred during the transfer.
        /// </summary>
        [Comment("An error occurred during the transfer")]
        ErrorInTransfer = 3,

        /// <summary>
        /// Transfer failed because the entity is unknown.
        /// </summary>
        [Comment("Transfer is allocated but not yet started")]
        ErrorUnknownEntity = 4,

        /// <summary>
        /// Transfer was aborted.
        /// </summary>
        [Comment("Transfer is allocated but not yet started")]
        ErrorInTransferAborted = 5,
    }

    /// <summary>
    /// Possible types of TFTP upgrade sessions.
    /// </summary>
    [Comment("Possible types of TFTP upgrade sessions")]
    public enum TkTftpSessionType : byte
    {
        /// <summary>
        /// None, use for testing TFTP sessions...
        /// </summary>
        [Comment("None, use for testing TFTP sessions...")]
        None = 0,

        /// <summary>
        /// Ixnedex ONU.
        /// </summary>
        [Comment("Ixnedex ONU")]
        IxnedexOnu = 1,

        /// <summary>
        /// Ixnedex OLT.
        /// </summary>
        [Comment("Ixnedex OLT")]
        IxnedexOlt = 2,

        /// <summary>
        /// LORRETOR.
        /// </summary>
        [Comment("LORRETOR")]
        Lorretor = 3,
    }

    /// <summary>
    /// Delegate for sending a message..
    /// </summary>
    /// <param name="msg"> Msg. </param>
    /// <param name="msgType"> Type of the message. </param>
    public delegate void VelvaLinSender(TkMessage msg, AutoPacker.MessageTypes msgType);

    #endregion
}
