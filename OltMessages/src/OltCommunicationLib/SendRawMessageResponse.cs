using Ixnedex.Host.MessageFramework;

namespace OltCommunicationLib
{
    /// <summary>
    /// Holds the raw frames and parsed headers of one exchange. Received values may be null when no
    /// reply was read.
    /// </summary>
    public class SendRawMessageResponse
    {
        byte[] sentBytes;
        byte[] receivedBytes;

        MessageHeader sentHeader;
        MessageHeader receivedHeader;

        public byte[] SentBytes
        {
            get
            {
                return sentBytes;
            }
            private set
            {
                sentBytes = value;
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

        public MessageHeader SentHeader
        {
            get
            {
                return sentHeader;
            }
            private set
            {
                sentHeader = value;
            }
        }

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

        public ReturnCodes ReturnCode
        {
            get
            {
                // Throws NullReferenceException when no reply header is present. Check IsSuccess
                // or ReceivedHeader first.
                return ReceivedHeader.ReturnCode;
            }
        }

        public ushort CorrelationTag
        {
            // correlation tag is at byte offset 2-3 in the message
            get
            {
                // Big-endian: bytes 0x12 and 0x34 at offsets 2 and 3 give 0x1234. This assumes
                // SentBytes holds at least 4 bytes.
                return (ushort)((SentBytes[2] << 8) | SentBytes[3]);
            }
        }

        public bool IsSuccess
        {
            get
            {
                // A missing reply counts as success. This covers exchanges where no response is
                // expected.
                if (ReceivedHeader == null)
                    return true;
                return ReceivedHeader.IsReturnCodeValid;
            }
        }

        /// <summary>
        /// True when a reply came back with a failed return code.
        /// </summary>
        public bool IsReturnCodeError
        {
            get
            {
                return ReceivedHeader != null && !IsSuccess;
            }
        }

        /// <summary>
        /// The message set of the connection that made the exchange (may be null); carried into
        /// FailedReturnCodeException so that the sent request can be printed.
        /// </summary>
        public MessageManagement MessageManagement { get; internal set; }

        /// <summary>
        /// Throws FailedReturnCodeException when the reply carries a failed return code.
        /// </summary>
        public void ThrowErrorExceptions()
        {
            if (!IsSuccess)
                throw new FailedReturnCodeException(MessageManagement, SentHeader, SentBytes, ReceivedHeader, ReceivedBytes);
        }

        public SendRawMessageResponse(
            byte[] sentBytes,
            byte[] receivedBytes,
            MessageHeader sentHeader,
            MessageHeader receivedHeader)
        {
            this.SentBytes = sentBytes;
            this.ReceivedBytes = receivedBytes;
            this.SentHeader = sentHeader;
            this.ReceivedHeader = receivedHeader;

        }
    }
}
