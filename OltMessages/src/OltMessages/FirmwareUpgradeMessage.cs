 /*
  * Starts a firmware upgrade for either the OLT or a single ONU, with the payload packed by hand.
  * The two SetTo methods set the oltUpgrade flag together with msgId. In Pack the flag decides
  * whether the ONU label comes before the TFTP bytes. In Unpack it decides whether that label is
  * expected back before the rest of the reply is read into tftpBytes.
  */
 using System;
using System.IO;
using Utilities;

namespace OltMessages
{
    public class FirmwareUpgradeMessage : Message
    {
        bool oltUpgrade = false;
        public MacAddress OnuLabel = MacAddress.Default;
        public byte[] tftpBytes = new byte[0];

        public FirmwareUpgradeMessage(MacAddress onuToUpgrade)
        {
            OnuLabel = onuToUpgrade;
            SetToOnuUpgrade();
        }

        /// <summary>
        /// Without an ONU address the message targets the OLT.
        /// </summary>
        public FirmwareUpgradeMessage()
        {
            SetToOltUpgrade();
        }

        public void SetToOltUpgrade()
        {
            oltUpgrade = true;
            msgId = (uint)MessageIds.FirmwareUpgradeStart;
        }

        public void SetToOnuUpgrade()
        {
            oltUpgrade = false;
            msgId = (uint)MessageIds.FirmwareUpgradeForOnu;
        }

        public override byte[] Pack(ushort corrTag)
        {
            this.corrTag = corrTag;
            var ms = new MemoryStream();
            var writer = new BigEndianBinaryWriter(ms);
            if (!oltUpgrade)
                OnuLabel.Pack(writer);

            // No length prefix is written here, so tftpBytes fills the rest of the payload.
            writer.Write(tftpBytes);
            return base.Pack(corrTag, ms.ToArray());
        }

        public override void Unpack(byte[] data)
        {
            BinaryReader reader;
            base.Unpack(data, out reader);
            if (!oltUpgrade && OnuLabel != new MacAddress(reader))
                throw new Exception("Returned label was incorrect!");

            // Everything left in the stream becomes tftpBytes. For example, a 30-byte stream
            // positioned at 12 yields 18 bytes.
            tftpBytes = reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position));
        }
    }
}
