using Utilities;
using System.IO;

namespace OltMessages
{
    // Most of these are unnecessary, but we need them for backwards compatibility
    // with the old Host->HostIf interface
    public class ClearOltDynamicEntiresMessage : Message
    {
        public ClearOltDynamicEntiresMessage()
        {
            this.msgId = MessageIds.ClearOltMACTable;

        }

        public override byte[] Pack(ushort corrTag)
        {
            this.corrTag = corrTag;
            return base.Pack(corrTag);
        }

        /// <summary>
        /// Nothing follows the header in the reply, so nothing more is read.
        /// </summary>
        public override void Unpack(byte[] data)
        {
            BinaryReader br;
            
            base.Unpack(data, out br);

        }
    }
}
