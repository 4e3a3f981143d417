/*
 * Gets or sets seven 16-bit scheduler minimum-bandwidth levels, with the message id chosen by
 * SetToGetMessage or SetToSetMessage.
 */
using System;
using Utilities;
using AutoPacker;

namespace OltMessages
{
    public class ManageDBADropdownWeights : Message, IGetMessage, ISetMessage
    {
        public UInt16[] level = new UInt16[7];

        public ManageDBADropdownWeights()
        {
        }

        #region ISetMessage Members

        public void SetToGetMessage()
        {
            msgId = (UInt16) MessageIds.GetSchedulerMinBwParms;
        }

        public void SetToSetMessage()
        {
            msgId = (UInt16)MessageIds.SetSchedulerMinBwParms;
        }

        #endregion

        #region IPackable Members

        public override byte[] Pack(UInt16 corrTag)
        {
            this.corrTag = corrTag;
            System.IO.MemoryStream array = new System.IO.MemoryStream();
            Utilities.BigEndianBinaryWriter message = new BigEndianBinaryWriter(array);

            // The payload comes from SendingUtil writing this object's public fields, not from a
            // hand-written field list.
            new SendingUtil().WritePublicFields(this, message);

            return base.Pack(corrTag, array.ToArray());
        }

        public override void Unpack(byte[] data)
        {
            System.IO.BinaryReader message;
            base.Unpack(data, out message);
            // When msgId, as it stands after base.Unpack, is the set id, nothing is read and level
            // keeps its values; any other id reads exactly seven values, one per array slot.
            if (this.msgId != (UInt16)MessageIds.SetSchedulerMinBwParms)
            {
                for (int i = 0; i < 7; i++)
                    level[i] = message.ReadUInt16();
            }
        }
        #endregion
    }
}
