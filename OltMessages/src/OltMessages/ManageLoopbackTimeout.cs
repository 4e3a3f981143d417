/*
 * Gets or sets the loopback timeout as a single two-byte big-endian value. The mode flag picks the
 * message id and the direction of the data: the constructor sets get mode, and SetToSetMessage
 * switches to set mode. A set message writes the timeout after the header in Pack and reads
 * nothing past the header in Unpack. A get message sends just the header and reads the timeout
 * back from the reply.
 */
using System;
using System.Linq;
using System.IO;
using Utilities;

namespace OltMessages
{
    public class ManageLoopbackTimeout : Message, ICloneable, ISetMessage, IGetMessage, INoLabel
    {
        public UInt16 timeout;

        bool setMsg = false;


        public ManageLoopbackTimeout()
        {
            SetToGetMessage();
        }

        override public byte[] Pack(UInt16 corrTag)
        {
            this.corrTag = corrTag;

            //create a stream & copy values into it
            MemoryStream msgOfBytes = new MemoryStream();
            BigEndianBinaryWriter writeOfBytes = new BigEndianBinaryWriter(msgOfBytes);

            if (setMsg == true)
            {
                writeOfBytes.Write(timeout);
            }
  
            return base.Pack(corrTag, msgOfBytes.ToArray());
        }

        override public void Unpack(byte[] data)
        {
            BinaryReader readOfBytes;
            base.Unpack(data, out readOfBytes);

            // In set mode the timeout keeps the value the caller assigned.
            if (setMsg == true) return; 

            timeout = readOfBytes.ReadUInt16();
        }

        public override string MessageData()
        {
            return string.Format("Timeout {0}", timeout);
        }

        public void SetToGetMessage()
        {
            setMsg = false;
            msgId = MessageIds.GetLoopbackTimeout;
        }

        public void SetToSetMessage()
        {
            setMsg = true;
            msgId = MessageIds.SetLoopbackTimeout;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
                return false;

            ManageLoopbackTimeout objAsMsg = (ManageLoopbackTimeout)obj;
            // Only the timeout is compared; the get/set mode and the correlation tag are ignored.
            return this.timeout == objAsMsg.timeout;
        }

        public static bool operator ==(ManageLoopbackTimeout a, ManageLoopbackTimeout b)
        {
            return object.Equals(a, b);
        }

        public static bool operator !=(ManageLoopbackTimeout a, ManageLoopbackTimeout b)
        {
            return !object.Equals(a, b);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public object Clone()
        {
            // The new instance starts in get mode through the constructor, whatever mode this one
            // is in.
            return new ManageLoopbackTimeout { timeout = this.timeout };
        }
    }
}
