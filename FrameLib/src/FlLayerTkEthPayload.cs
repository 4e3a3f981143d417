using System.ComponentModel;
using System.IO;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Raw test payload carried directly in Ethernet (EtherType TkEthPayload). The bytes are kept
    /// as they are; on parsing, everything left in the frame belongs to the payload.
    /// </summary>
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public class FlLayerTkEthPayload : FlLayer
    {
        public ByteString Data { get; set; }

        public FlLayerTkEthPayload()
            : this(new byte[0])
        {
        }

        public FlLayerTkEthPayload(byte[] data)
        {
            Data = new ByteString(data);
        }

        public override void Pack(BinaryWriter b)
        {
            b.Write(Data.ToArray());
        }

        public override void Unpack(BinaryReader b)
        {
            Data = new ByteString(b.ReadBytes((int)(b.BaseStream.Length - b.BaseStream.Position)));
        }

        /// <summary>
        /// A raw payload has no length or checksum of its own to fill.
        /// </summary>
        public void FillDynamicFields()
        {
        }
    }
}
