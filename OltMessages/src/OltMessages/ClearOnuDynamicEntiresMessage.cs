/*
 * Asks for the learned MAC entries of one ONU port to be cleared. Pack writes only the port label,
 * through a big-endian writer, as the payload after the base header. Unpack reads the header and
 * ignores anything that follows it.
 */
using Utilities;
using System.IO;

namespace OltMessages
{
    public class ClearOnuDynamicEntiresMessage : Message
    {
        public PortLabel portToClear  = PortLabel.Default;

        public ClearOnuDynamicEntiresMessage(PortLabel portToClear)
        {
            this.portToClear = portToClear;
            this.msgId = MessageIds.ClearOnuMACTable;

        }

        public ClearOnuDynamicEntiresMessage()
        {
            portToClear = PortLabel.Default;
            msgId = MessageIds.ClearOnuMACTable;
        }

        public override byte[] Pack(ushort corrTag)
        {
            this.corrTag = corrTag;

            MemoryStream ms = new MemoryStream();
            BigEndianBinaryWriter sw = new BigEndianBinaryWriter(ms);

            portToClear.Pack(sw);
            return base.Pack(corrTag, ms.ToArray());
        }

        public override void Unpack(byte[] data)
        {
            BinaryReader br;
            base.Unpack(data, out br);
        }
    }
}
