 /*
  * Requests negotiation for one logical link, identified by MAC, with the payload packed by hand.
  * Both constructors set the RequestOltNegotiation id. Pack writes only linkMac. Unpack reads one
  * MacAddress from the reply and throws if it differs from linkMac.
  */
 using System;
using System.IO;
using Utilities;

namespace OltMessages
{
    public class LinkRediscoveryMessage : Message
    {
        public MacAddress linkMac = MacAddress.Default;
        public LinkRediscoveryMessage(MacAddress linkMac)
        {
            this.linkMac = linkMac;
            msgId = (uint)MessageIds.RequestOltNegotiation;
        }
        public LinkRediscoveryMessage()
        {
            linkMac = MacAddress.Default;
            msgId = (uint)MessageIds.RequestOltNegotiation;
        }
        public override byte[] Pack(ushort corrTag)
        {
            this.corrTag = corrTag;
            var ms = new MemoryStream();
            var writer = new BigEndianBinaryWriter(ms);
            linkMac.Pack(writer);
            // The whole payload is the one MAC, handed to base.Pack with the correlation tag.
            return base.Pack(corrTag, ms.ToArray());
        }

        public override void Unpack(byte[] data)
        {
            BinaryReader reader;
            base.Unpack(data, out reader);
            var returnedMac = new MacAddress(reader);
            if (linkMac != returnedMac)
                throw new Exception("Expected the same label to be returned");
        }
    }
}
