/*
 * Gets or sets the number of links as one 16-bit value, with get or set chosen by the message id.
 */
using System;
using System.IO;
using Utilities;
using AutoPacker;

namespace OltMessages
{
    public class NumberOfLinks : Message, IGetMessage, ISetMessage
    {
        public UInt16 NumLinks;

        #region ISetMessage Members

        public void SetToGetMessage()
        {
            msgId = (UInt16) MessageIds.GetNumberOfLinks;
        }

        public void SetToSetMessage()
        {
            msgId = (UInt16) MessageIds.SetNumberOfLinks;
        }

        #endregion

        #region IPackable Members

        public override byte[] Pack(ushort corrTag)
        {
            this.corrTag = corrTag;
            MemoryStream array = new MemoryStream();
            BigEndianBinaryWriter message = new BigEndianBinaryWriter(array);
            // NumLinks is written for both the get and the set id.
            message.Write(NumLinks);

            return base.Pack(this.corrTag, array.ToArray());
        }
        
        public override void Unpack(byte[] data)
        {
            BinaryReader message;
            base.Unpack(data, out message);
            // Only a get reply is decoded; for the set id, NumLinks keeps the value that was sent.
            if (this.msgId == (UInt16) MessageIds.GetNumberOfLinks)
            {
                NumLinks = message.ReadUInt16();                
            }
        }
        #endregion
    }
}
