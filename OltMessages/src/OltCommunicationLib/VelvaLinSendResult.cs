namespace OltCommunicationLib
{
    /// <summary>
    /// Holds the raw bytes of one exchange: the frame that went out and the reply frame that came
    /// back. Either property may be null, since nothing here sets them.
    /// </summary>
    public class VelvaLinSendResult
    {
        /// <summary>
        /// The bytes that were sent
        /// </summary>
        public byte[] BytesSent { get; set; }

        /// <summary>
        /// The bytes that were recieved in a response
        /// </summary>
        public byte[] BytesReceived { get; set; }

        /// <summary>
        /// Creates an instance of the VelvaLinSendResult class.
        /// </summary>
        public VelvaLinSendResult() { }
    }
}
