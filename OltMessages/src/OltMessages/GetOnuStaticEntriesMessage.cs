/*
 * Requests the static MAC entries configured on one ONU port. Pack writes only the port label
 * after the base header. Unpack reads the reply header and compares the echoed port label with
 * portToGet, throwing on any difference. It then reads a UInt16 count and that many MAC addresses
 * into staticEntires.
 */
using System;
using Utilities;
using System.IO;

namespace OltMessages
{
    public class GetOnuStaticEntriesMessage : Message,IGetMessage,IPortLabel
    {
        public PortLabel portToGet = PortLabel.Default;
        public MacAddress[] staticEntires = new MacAddress[0];

        public GetOnuStaticEntriesMessage(PortLabel portToGet)
        {
            this.portToGet = portToGet;
            this.msgId = MessageIds.GetOnuStaticEntries;

        }

        public GetOnuStaticEntriesMessage()
        {
            portToGet = PortLabel.Default;
            msgId = MessageIds.GetOnuStaticEntries;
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
        /// The array is replaced rather than appended to, so each reply discards the entries of the
        /// previous one. A count of 2 reads exactly two addresses. A reply that ends before its
        /// UInt16 count makes the BinaryReader throw EndOfStreamException.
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
            msgId = MessageIds.GetOnuStaticEntries;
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
