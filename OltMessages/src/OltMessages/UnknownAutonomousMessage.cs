/*
 * Keeps an autonomous message of unrecognised kind as raw bytes: Unpack parses the header through
 * the base class and then stores the whole input array. Pack returns that array unchanged without
 * using corrTag.
 */
using System.IO;
using Utilities;

namespace OltMessages
{
    public class UnknownAutonomousMessage : Message, IAutonomousMessage
    {
        private int timeout;

        public ushort CorrTag { get { return corrTag; } }

        public int Timeout { get { return timeout; } set { timeout = value; } }

        public byte[] RawBytes = new byte[0];


        public UnknownAutonomousMessage()
        {
            msgId = 0x8003;
            Timeout = 10000;
        }

        public override byte[] Pack(ushort corrTag)
        {
            return RawBytes;
        }

        public override void Unpack(byte[] data)
        {
            BinaryReader br;
            UnpackWithNoReturnCode(data, out br);
            RawBytes = data;
        }
    }
}
