/*
 * Exception types for failures in exchanges with the OLT. OltCommunicationException is the common
 * base, so one catch clause covers all of them, and its formatting constructor builds the message
 * with string.Format. ResponseTimeoutException keeps the bytes of a request that got no reply.
 * FailedReturnCodeException keeps the reply header and bytes and, when given, the sent header,
 * sent bytes and message set, so a handler can show both sides of a rejected exchange.
 */
using System;
using Ixnedex.Host.MessageFramework;

namespace OltCommunicationLib
{
    public class OltCommunicationException
        : ApplicationException
    {
        public OltCommunicationException()
        {
        }

        /// <summary>
        /// message is a composite format string filled from args, so a literal brace in it must be
        /// doubled or string.Format throws FormatException.
        /// </summary>
        public OltCommunicationException(string message, params object[] args)
            : base(string.Format(message, args))
        {
        }
    }

    public class ResponseTimeoutException
        : OltCommunicationException
    {
        byte[] bytesSent;

        public byte[] BytesSent
        {
            get
            {
                return bytesSent;
            }
            private set
            {
                bytesSent = value;
            }
        }

        public ResponseTimeoutException(
            byte[] bytesSent,
            string message,
            params object[] args)
            : base(string.Format(message, args))
        {
            this.BytesSent = bytesSent;
        }
    }

    public class FailedReturnCodeException
        : OltCommunicationException
    {
        MessageHeader receivedHeader;
        byte[] receivedBytes;

        public MessageHeader ReceivedHeader
        {
            get
            {
                return receivedHeader;
            }
            private set
            {
                receivedHeader = value;
            }
        }

        public byte[] ReceivedBytes
        {
            get
            {
                return receivedBytes;
            }
            private set
            {
                receivedBytes = value;
            }
        }

        /// <summary>
        /// Read through ReceivedHeader on every call rather than stored, so it always matches the
        /// header the constructor kept.
        /// </summary>
        public ReturnCodes ReturnCode
        {
            get
            {
                return ReceivedHeader.ReturnCode;
            }
        }

        /// <summary>
        /// The message set the sent bytes belong to; null when not known.
        /// </summary>
        public MessageManagement MessageManagement { get; private set; }

        public MessageHeader SentHeader { get; private set; }

        public byte[] SentBytes { get; private set; }

        /// <summary>
        /// Runs the two-argument constructor first, which sets the received side and the message
        /// text; the sent side is added afterwards.
        /// </summary>
        public FailedReturnCodeException(MessageManagement messageManagement, MessageHeader sentHeader, byte[] sentBytes, MessageHeader receivedHeader, byte[] receivedBytes)
            : this(receivedHeader, receivedBytes)
        {
            this.MessageManagement = messageManagement;
            this.SentHeader = sentHeader;
            this.SentBytes = sentBytes;
        }

        /// <summary>
        /// receivedHeader must not be null, because its ReturnCode is read while the message text
        /// is built, before this body runs.
        /// </summary>
        public FailedReturnCodeException(MessageHeader receivedHeader, byte[] receivedBytes)
            : base("Bad return code ({0})", receivedHeader.ReturnCode)
        {
            this.ReceivedHeader = receivedHeader;
            this.ReceivedBytes = receivedBytes;
        }
    }
}
