/*
 * Records one message sent or received over an OLT connection. The constructor checks the
 * connection, system name and message for null, then stores all five values, and the properties
 * can only be set by the constructor.
 */
namespace SharedControls
{
    using System;
    using System.Linq;

    using OltCommunicationLib;

    /// <summary>
    /// Holds a message that was sent to or received from a System Manager or ONU.
    /// </summary>
    public class MessageLogEntry
    {
        public OltCommunication OltConnection { get; private set; }

        public string SystemName { get; private set; }

        public DateTime TimeStamp { get; private set; }

        /// <summary>
        /// The array reference is stored as passed, so any later change the caller makes to its
        /// contents shows through this property.
        /// </summary>
        public byte[] Message { get; private set; }

        public bool IsSent { get; private set; }

        public MessageLogEntry(OltCommunication connection, string systemName, DateTime timeStamp, byte[] message, bool isSent)
        {
            // The timestamp and isSent are value types and need no check; an empty name or a
            // zero-length message array is accepted.
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            if(systemName == null)
            {
                throw new ArgumentNullException("systemName");
            }

            if(message == null)
            {
                throw new ArgumentNullException("message");
            }

            this.OltConnection = connection;
            this.SystemName = systemName;
            this.TimeStamp = timeStamp;
            this.Message = message;
            this.IsSent = isSent;
        }
    }
}
