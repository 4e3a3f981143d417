using System;
using System.IO;
using AutoPacker;
using OltCommunicationLib;
using Utilities;

namespace OltMessages
{
    /// <summary>
    /// Base of the host interface messages. A packed message is the header (message id,
    /// correlation tag, body length; big-endian) followed by the body the subclass writes.
    /// The header fields are not public fields, so the automatic packer never packs them.
    /// </summary>
    public class Message : AutoPackable
    {
        protected internal ushort corrTag;
        protected internal MessageIdValue msgId;

        private static StringSender debugMessageHandlers;

        /// <summary>
        /// Receives the text of debugString.
        /// </summary>
        public static event StringSender debugMessages
        {
            add { debugMessageHandlers += value; }
            remove { debugMessageHandlers -= value; }
        }

        public Message()
        {
        }

        public MessageIds MessageId
        {
            get { return (MessageIds)(ushort)msgId; }
        }

        public static void debugString(string s)
        {
            StringSender handlers = debugMessageHandlers;
            if (handlers != null)
            {
                handlers(s);
            }
        }

        /// <summary>
        /// Packs the message with the given correlation tag. Without an override the body is empty.
        /// </summary>
        public virtual byte[] Pack(ushort corrTag)
        {
            this.corrTag = corrTag;
            return Pack(corrTag, new byte[0]);
        }

        /// <summary>
        /// Writes the header in front of the body.
        /// </summary>
        protected byte[] Pack(ushort corrTag, byte[] body)
        {
            return Pack(corrTag, body, (ushort)body.Length);
        }

        protected byte[] Pack(ushort corrTag, byte[] body, ushort length)
        {
            MemoryStream ms = new MemoryStream();
            BigEndianBinaryWriter writer = new BigEndianBinaryWriter(ms);
            writer.Write((ushort)msgId);
            writer.Write(corrTag);
            writer.Write(length);
            writer.Write(body);
            writer.Flush();
            return ms.ToArray();
        }

        /// <summary>
        /// Unpacks a received message. Without an override only the header is checked.
        /// </summary>
        public virtual void Unpack(byte[] data)
        {
            BinaryReader reader;
            Unpack(data, out reader);
        }

        /// <summary>
        /// Reads the received header (with its return code) and leaves the reader at the body.
        /// A failed return code throws FailedReturnCodeException.
        /// </summary>
        protected void Unpack(byte[] data, out BinaryReader reader)
        {
            MemoryStream ms = new MemoryStream(data);
            MessageHeader header = MessageHeader.UnpackRx(ms);
            corrTag = header.CorrelationTag;
            if (header.HasReturnCode && !header.IsReturnCodeValid)
            {
                throw new FailedReturnCodeException(header, data);
            }
            reader = new BigEndianBinaryReader(ms);
        }

        /// <summary>
        /// Reads only message id, correlation tag and length (autonomous messages carry no
        /// return code) and leaves the reader at the body.
        /// </summary>
        protected void UnpackWithNoReturnCode(byte[] data, out BinaryReader reader)
        {
            MemoryStream ms = new MemoryStream(data);
            MessageHeader header = MessageHeader.UnpackTx(ms);
            corrTag = header.CorrelationTag;
            reader = new BigEndianBinaryReader(ms);
        }

        public virtual string MessageData()
        {
            return ToString();
        }

        public static void UnpackHeader(byte[] msg, out MessageIds mid, out ushort corrTag, out ushort dataLen, out OltCommunicationLib.ReturnCodes rc, out ushort seqNum)
        {
            MessageHeader header = MessageHeader.UnpackRx(msg);
            mid = (MessageIds)header.MessageID;
            corrTag = header.CorrelationTag;
            dataLen = header.MessageLength;
            rc = header.HasReturnCode ? header.ReturnCode : OltCommunicationLib.ReturnCodes.Ok;
            seqNum = header.HasSequenceNumber ? header.SequenceNumber : (ushort)0;
        }

        public static void UnpackHeader(byte[] msg, out MessageIds mid, out ushort corrTag, out ushort dataLen, out ReturnCodes rc, out ushort seqNum)
        {
            OltCommunicationLib.ReturnCodes headerRc;
            UnpackHeader(msg, out mid, out corrTag, out dataLen, out headerRc, out seqNum);
            rc = (ReturnCodes)headerRc;
        }
    }

    /// <summary>
    /// The message id of a Message. The messages assign it as a ushort, a uint, an int literal
    /// or a MessageIds member; it goes on the wire as 16 bits.
    /// </summary>
    public struct MessageIdValue : IEquatable<MessageIdValue>
    {
        private readonly ushort value;

        public MessageIdValue(ushort value)
        {
            this.value = value;
        }

        public static implicit operator MessageIdValue(ushort value) { return new MessageIdValue(value); }
        public static implicit operator MessageIdValue(uint value) { return new MessageIdValue((ushort)value); }
        public static implicit operator MessageIdValue(int value) { return new MessageIdValue((ushort)value); }
        public static implicit operator MessageIdValue(MessageIds value) { return new MessageIdValue((ushort)value); }
        public static implicit operator ushort(MessageIdValue id) { return id.value; }
        public static explicit operator MessageIds(MessageIdValue id) { return (MessageIds)id.value; }

        public static bool operator ==(MessageIdValue a, MessageIdValue b) { return a.value == b.value; }
        public static bool operator !=(MessageIdValue a, MessageIdValue b) { return a.value != b.value; }

        public bool Equals(MessageIdValue other) { return value == other.value; }
        public override bool Equals(object obj) { return obj is MessageIdValue && Equals((MessageIdValue)obj); }
        public override int GetHashCode() { return value; }
        public override string ToString() { return ((MessageIds)value).ToString(); }
    }
}
