/*
 * Requests the dynamic MAC entries of one ONU port and parses the reply into the staticEntires
 * array. Pack sends only the port label. Unpack checks that the reply echoes that same port, then
 * reads a UInt16 count followed by that many MAC addresses. The same instance must therefore be
 * used both to send the request and to read the reply.
 */
using System;
using Utilities;
using System.IO;
namespace OltMessages
{
    public class GetOnuDynamicEntriesMessage : Message,IGetMessage,IPortLabel
    {
        public PortLabel portToGet = PortLabel.Default;
        public MacAddress[] staticEntires = new MacAddress[0];

        public GetOnuDynamicEntriesMessage(PortLabel portToGet)
        {
            this.portToGet = portToGet;
            this.msgId = MessageIds.GetOnuDynamicEntries;

        }

        public GetOnuDynamicEntriesMessage()
        {
            portToGet = PortLabel.Default;
            msgId = MessageIds.GetOnuDynamicEntries;
        }

        public override byte[] Pack(ushort corrTag)
        {
            this.corrTag = corrTag;

            MemoryStream ms = new MemoryStream();
            BigEndianBinaryWriter sw = new BigEndianBinaryWriter(ms);

            portToGet.Pack(sw);
            return base.Pack(corrTag, ms.ToArray());
        }

        /// <summary>
        /// Throws before reading any entry if portToGet has changed since sending or the reply
        /// names another port. A count of 3 reads three MAC addresses, and a count of 0 leaves an
        /// empty array. If the reply is too short for the count, the BinaryReader throws
        /// EndOfStreamException.
        /// </summary>
        public override void Unpack(byte[] data)
        {
            BinaryReader br;
           
            base.Unpack(data, out br);
            PortLabel returnedPort = new PortLabel(br);
            if (returnedPort != portToGet)
            {
                throw new Exception("Returned port label was not the same as the one we sent");
            }
            UInt16 entries = br.ReadUInt16();
            staticEntires = new MacAddress[entries];
            for (int counter = 0; counter < staticEntires.Length; counter++)
            {
                staticEntires[counter] = new MacAddress(br);
            }
        }

        public void SetToGetMessage()
        {
            msgId = MessageIds.GetOnuDynamicEntries;
        }
        #region IPortLabel Members

        public PortLabel MyPortLabel
        {
            get
            {
                return portToGet;
            }
            set
            {
                portToGet = value;
            }
        }

        #endregion
    }
}
