/*
 * Holds the outcome of one message exchange: a result code and the raw bytes sent and received.
 * Success means the code equals OK. GetCorrTag reads a 16-bit tag from bytes 2 and 3 of whichever
 * buffers are long enough.
 */
namespace PcHostGui.Templates
{
    public class MessageResult
    {
        private MessageResultCode code;
        private byte[] dataSent;
        private byte[] dataReceived;

        public MessageResultCode Code { get { return code; } }
        public byte[] DataSent { get { return dataSent; } }
        public byte[] DataReceived { get { return dataReceived; } }

        public bool IsSuccess { get { return code == MessageResultCode.OK; } }

        public MessageResult(MessageResultCode code, byte[] dataSent, byte[] dataReceived)
        {
            this.code = code;
            this.dataSent = dataSent;
            this.dataReceived = dataReceived;
        }

        public ushort GetCorrTag()
        {
            ushort? sent = null;
            if (dataSent != null && dataSent.Length >= 4)
            {
                // The tag is big-endian. For example, bytes 0x12 at index 2 and 0x34 at index 3
                // give 0x1234, which is 4660.
                sent = (ushort)(dataSent[2] << 8 | dataSent[3] & 0xFF);
            }
            ushort? received = null;
            if (dataReceived != null && dataReceived.Length >= 4)
            {
                received = (ushort)(dataReceived[2] << 8 | dataReceived[3] & 0xFF);
            }
            // The sent tag wins. If neither buffer has four bytes, or both have tags that differ,
            // an ApplicationException is thrown.
            ushort? tag = sent;
            if (tag == null)
            {
                if (received == null)
                {
                    throw new System.ApplicationException();
                }
                tag = received;
            }
            else if (received != null)
            {
                if (sent != received)
                {
                    throw new System.ApplicationException();
                }
            }
            return tag.Value;
        }
    }
}
