 /*
  * Adds, deletes or gets a crossconnect between two logical links, with the payload packed by
  * hand. The SetTo methods set msgId and two private flags. Add and delete send both MAC
  * addresses, while get sends only linkLabel. Unpack checks that the reply echoes linkLabel. For a
  * get, it then tries to read the linked address and records in responseIncludedSecondLink whether
  * that read succeeded.
  */
 using System;
using System.IO;
using Utilities;

namespace OltMessages
{
    public class ManageCrossconnectMessage : Message, IAddMessage, IDeleteMessage, IGetMessage, INoAutoTest
    {
        public ManageCrossconnectMessage(MacAddress linkLabel, MacAddress linkToLinkTo)
        {
            this.linkLabel = linkLabel;
            this.linkToLinkTo = linkToLinkTo;
            // Both constructors start as an add.
            SetToAddMessage();
        }

        public ManageCrossconnectMessage()
        {
            linkLabel = MacAddress.Default;
            linkToLinkTo = MacAddress.Default;
            SetToAddMessage();
        }

        public MacAddress linkToLinkTo = MacAddress.Default;
        public MacAddress linkLabel = MacAddress.Default;
        public bool responseIncludedSecondLink = false;

        /// <summary>
        /// isSetMessage is true for add and delete, and isGetMessage only for get. Each SetTo
        /// method assigns both, so they are never true together.
        /// </summary>
        bool isSetMessage = false;
        bool isGetMessage = false;

        public void SetToAddMessage()
        {
            isSetMessage = true;
            isGetMessage = false;
            msgId = (uint)MessageIds.AddCrossconnect;
        }

        public void SetToDeleteMessage()
        {
            isSetMessage = true;
            isGetMessage = false;
            msgId = (uint)MessageIds.DeleteCrossconnect;
        }

        public void SetToGetMessage()
        {
            isSetMessage = false;
            isGetMessage = true;
            msgId = (uint)MessageIds.GetCrossconnect;
        }

        public override byte[] Pack(ushort corrTag)
        {
            this.corrTag = corrTag;
            var ms = new MemoryStream();
            var writer = new BigEndianBinaryWriter(ms);
            linkLabel.Pack(writer);

            if (isSetMessage)
                linkToLinkTo.Pack(writer);

            return base.Pack(corrTag, ms.ToArray());
        }

        public override void Unpack(byte[] data)
        {
            BinaryReader reader;
            base.Unpack(data, out reader);
            var responseLinkLabel = new MacAddress(reader);
            // A mismatch throws before any second address is read.
            if (responseLinkLabel != linkLabel)
                throw new Exception("Returned logical link label was not the same as the one we sent");

            debugString("Returned Logical Link Label was correct");

            if (isGetMessage)
            {
                // Any exception while reading the second address is swallowed. linkToLinkTo then
                // falls back to a copy of MacAddress.Default, and responseIncludedSecondLink is
                // cleared.
                try
                {
                    linkToLinkTo = new MacAddress(reader);
                    responseIncludedSecondLink = true;
                }
                catch
                {
                    linkToLinkTo = new MacAddress(MacAddress.Default);
                    responseIncludedSecondLink = false;
                }
            }
        }
    }
}
