 /*
  * Adds or deletes a static MAC entry for a logical link, with the payload packed by hand. The two
  * SetTo methods change only msgId, so add and delete send the same payload: linkToGet followed by
  * macToAddDelete. Unpack reads one MacAddress from the reply and throws if it is not linkToGet.
  */
 using System;
using System.IO;
using Utilities;

namespace OltMessages
{
    public class ManageOltStaticEntriesMessage : Message, IAddMessage, IDeleteMessage
    {
        /// <summary>
        /// Both constructors start as an add.
        /// </summary>
        public ManageOltStaticEntriesMessage()
        {
            macToAddDelete = MacAddress.Default;
            linkToGet = MacAddress.Default;
            SetToAddMessage();
        }

        public ManageOltStaticEntriesMessage(MacAddress linkToGet, MacAddress macToAddDelete)
        {
            this.macToAddDelete = macToAddDelete;
            this.linkToGet = linkToGet;
            SetToAddMessage();
        }


        public MacAddress linkToGet = MacAddress.Default;
        public MacAddress macToAddDelete = MacAddress.Default;

        public void SetToAddMessage()
        {
            msgId = (uint)MessageIds.AddOLTStaticEntry;
        }

        public void SetToDeleteMessage()
        {
            msgId = (uint)MessageIds.DeleteOLTStaticEntry;
        }

        public override byte[] Pack(ushort corrTag)
        {
            this.corrTag = corrTag;
            var ms = new MemoryStream();
            var writer = new BigEndianBinaryWriter(ms);
            linkToGet.Pack(writer);
            macToAddDelete.Pack(writer);
            return base.Pack(corrTag, ms.ToArray());
        }

        public override void Unpack(byte[] data)
        {
            BinaryReader reader;
            base.Unpack(data, out reader);

            // This local shadows the field, which is why the comparison uses this.linkToGet.
            var linkToGet = new MacAddress(reader);
            if (linkToGet != this.linkToGet)
                throw new Exception("Returned port label was not the same as the one we sent");
        }
    }
}
