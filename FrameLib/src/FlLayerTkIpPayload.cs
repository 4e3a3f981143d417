using System.ComponentModel;
using System.IO;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Raw payload carried in IP (protocol TkIpPayload) or in a PPPoE session (PPP protocol
    /// TkPppPayload). The bytes are kept as they are; on parsing, everything left in the stream belongs to the payload.
    /// </summary>
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public class FlLayerTkIpPayload : FlLayer
    {
        public ByteString Data { get; set; }

        public FlLayerTkIpPayload()
        {
            Data = new ByteString();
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
