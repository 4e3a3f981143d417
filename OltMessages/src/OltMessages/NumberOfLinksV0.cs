/*
 * Reads or sets the link count with hand-written packing instead of the attribute-driven
 * AutoPackMessage used elsewhere. The SetTo methods change only msgId.
 */
namespace OltMessages
{
    public class NumberOfLinksV0 : Message, IGetMessage, ISetMessage
    {
        public ushort NumLinks;

        public void SetToGetMessage()
        {
            msgId = MessageIds.GetNumLinksV0;
        }

        public void SetToSetMessage()
        {
            msgId = MessageIds.SetNumLinksV0;
        }


        /// <summary>
        /// Stores corrTag, writes NumLinks through a BigEndianBinaryWriter, and hands those bytes
        /// to the base Pack as the payload.
        /// </summary>
        public override byte[] Pack(ushort corrTag)
        {
            this.corrTag = corrTag;
            System.IO.MemoryStream data = new System.IO.MemoryStream();
            Utilities.BigEndianBinaryWriter dataWriter = new Utilities.BigEndianBinaryWriter(data);
            dataWriter.Write(NumLinks);
            return base.Pack(this.corrTag, data.ToArray());
        }
        public override void Unpack(byte[] data)
        {
            System.IO.BinaryReader dataReader;
            // Only a get reply is read for the count; for any other msgId, NumLinks keeps its
            // earlier value.
            base.Unpack(data, out dataReader);
            if (msgId == MessageIds.GetNumLinksV0)
            {
                NumLinks = dataReader.ReadUInt16();
            }
        }
    }
}
