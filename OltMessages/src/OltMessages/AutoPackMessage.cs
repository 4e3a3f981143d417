using System;
using System.IO;
using AutoPacker;
using Utilities;

namespace OltMessages
{
    /// <summary>
    /// A host interface message whose body is packed and unpacked by the AutoPacker from its
    /// MessageField attributes. SetType chooses the message kind (which fields go out and which
    /// come back) and the message id.
    /// </summary>
    public class AutoPackMessage : Message
    {
        /// <summary>
        /// The kind of message: the pack and unpack bits the fields are matched against.
        /// </summary>
        protected internal MessageTypes myType = MessageTypes.DefaultAction;

        public AutoPackMessage()
        {
        }

        public MessageTypes MessageType
        {
            get { return myType; }
        }

        protected void SetType(MessageTypes type, MessageIds id)
        {
            myType = type;
            msgId = id;
        }

        /// <summary>
        /// The kind given as its number (the bits of MessageTypes).
        /// </summary>
        protected void SetType(int type, MessageIds id)
        {
            SetType((MessageTypes)type, id);
        }

        public override byte[] Pack(ushort corrTag)
        {
            this.corrTag = corrTag;
            MemoryStream ms = new MemoryStream();
            BigEndianBinaryWriter writer = new BigEndianBinaryWriter(ms);
            SendingUtil.Default.AutoPack(this, writer, myType, MessageTypes.OnlyPack);
            writer.Flush();
            byte[] body = ms.ToArray();

            IFakeLength fake = this as IFakeLength;
            if (fake != null)
            {
                return Pack(corrTag, body, fake.GetLength());
            }
            return Pack(corrTag, body);
        }

        public override void Unpack(byte[] data)
        {
            BinaryReader reader;
            Unpack(data, out reader);
            SendingUtil.Default.AutoUnpack(this, reader, myType, MessageTypes.OnlyUnpack);
        }

        public override string MessageData()
        {
            return ClassPrinter.WriteObject(this, false);
        }
    }
}
