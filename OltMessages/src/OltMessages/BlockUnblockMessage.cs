 /*
  * Builds a block or unblock request for one ONU, with the payload packed by hand. The chosen
  * operation is held only in msgId, and both constructors set it to the block id. Pack writes epon
  * and then onuMac into a big-endian payload for base.Pack. Unpack checks that the reply starts
  * with the same port label.
  */
 using System;
using System.IO;
using Utilities;

namespace OltMessages
{
    public class BlockUnblockMessage : Message, IAddMessage, IDeleteMessage
    {
        public PortLabel epon = PortLabel.Default;
        public MacAddress onuMac = MacAddress.Default;

        /// <summary>
        /// Neither constructor assigns epon, so it stays PortLabel.Default until a caller sets it.
        /// </summary>
        public BlockUnblockMessage(MacAddress onuMac)
        {
            this.onuMac = onuMac;
            SetToBlock();
        }

        public BlockUnblockMessage()
        {
            onuMac = MacAddress.Default;
            SetToBlock();
        }

        public void SetToAddMessage()
        {
            SetToBlock();
        }

        public void SetToDeleteMessage()
        {
            SetToUnblock();
        }

        public void SetToBlock()
        {
            msgId = (uint)MessageIds.BlockOnu;
        }

        public void SetToUnblock()
        {
            // Unblocking is sent under the RestartOnu message id.
            msgId = (uint)MessageIds.RestartOnu;
        }

        public override byte[] Pack(ushort corrTag)
        {
            this.corrTag = corrTag;
            var ms = new MemoryStream();
            var writer = new BigEndianBinaryWriter(ms);
            epon.Pack(writer);
            onuMac.Pack(writer);
            return base.Pack(corrTag, ms.ToArray());
        }

        public override void Unpack(byte[] data)
        {
            BinaryReader reader;
            base.Unpack(data, out reader);
            // Only the port label is read back, and any bytes after it stay unread.
            var returnedPort = new PortLabel(reader);
            if (epon != returnedPort)
                throw new Exception("Expected the same label to be returned");
        }
    }
}
