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

        public OltMessages.ReturnCodes ReturnCode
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
