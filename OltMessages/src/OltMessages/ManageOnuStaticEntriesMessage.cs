/*
 * Adds or removes one static MAC entry on an ONU port. Both constructors start in add mode, and
 * SetToDeleteMessage switches to the delete id. Pack writes the port label and then the MAC
 * address through a big-endian writer.
 */
using System;
using Utilities;
using System.IO;
namespace OltMessages
{
    public class ManageOnuStaticEntriesMessage : Message, IAddMessage, IDeleteMessage
    {
        public PortLabel onuPort = PortLabel.Default;
        public MacAddress macToAddDelete = MacAddress.Default;
        

        public ManageOnuStaticEntriesMessage()
        {
            macToAddDelete = MacAddress.Default;
            onuPort = PortLabel.Default;
            SetToAddMessage();
        }

        public ManageOnuStaticEntriesMessage(PortLabel onuPort, MacAddress macToAddDelete)
        {
            this.macToAddDelete = macToAddDelete;
            this.onuPort = onuPort;
            SetToAddMessage();
        }


        #region IAddDeleteMessage Members

        public void SetToAddMessage()
        {
            this.msgId = MessageIds.AddOnuStaticEntry;
        }

        public void SetToDeleteMessage()
        {
            this.msgId = MessageIds.DeleteOnuStaticEntry;
        }

        #endregion

        public override byte[] Pack(ushort corrTag)
        {
            this.corrTag = corrTag;

            MemoryStream ms = new MemoryStream();
            BigEndianBinaryWriter sw = new BigEndianBinaryWriter(ms);

            onuPort.Pack(sw);
            macToAddDelete.Pack(sw);
            return base.Pack(corrTag, ms.ToArray());
        }

        /// <summary>
        /// Reads only the echoed port label and throws if it differs from onuPort; nothing after
        /// the label is read. onuPort must therefore stay unchanged between sending and receiving.
        /// </summary>
        public override void Unpack(byte[] data)
        {
            BinaryReader br;
           
            base.Unpack(data, out br);
            PortLabel returnedPort = new PortLabel(br);
            if (returnedPort != onuPort)
            {
                throw new Exception("Returned port label was not the same as the one we sent");
            }
        }
    }
}
