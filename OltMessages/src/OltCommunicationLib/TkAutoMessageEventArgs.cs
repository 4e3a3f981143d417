using VelvaLin;

namespace OltCommunicationLib
{
    /// <summary>
    /// Event args for the OnOltAutoMessageReceived event.
    /// </summary>
    public class TkAutoMessageEventArgs : System.EventArgs
    {
        /// <summary>
        /// The auto message from the OLT.
        /// </summary>
        public TkAutonomousMessage Message { get; private set; }
        /// <summary>
        /// The Tick event time
        /// </summary>
        public long Timestamp { get; private set; }
        /// <summary>
        /// Create an instance of the TkAutoMessageEventArgs class.
        /// </summary>
        /// <param name="message">The new auto message</param>
        /// <param name="timestamp">Number of Ticks when the event happened</param>
        public TkAutoMessageEventArgs(TkAutonomousMessage message, long timestamp)
        {
            // Both values are fixed at construction, so handlers all see the same message and
            // time.
            Message = message;
            Timestamp = timestamp;
        }
    }
}
