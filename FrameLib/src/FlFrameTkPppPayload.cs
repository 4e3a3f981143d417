using System.ComponentModel;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Raw payload of a PPPoE session frame whose PPP protocol is TkPppPayload. The bytes are held
    /// in the same raw layer as the IP-embedded payload.
    /// </summary>
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public class FlFrameTkPppPayload : FlFrameBase
    {
        public FlFrameTkPppPayload()
        {
            layer = new FlLayerTkIpPayload();
        }

        public FlFrameTkPppPayload(System.IO.BinaryReader b) : this()
        {
            Unpack(b);
        }

        public FlLayerTkIpPayload TkPppPayload
        {
            get { return layer as FlLayerTkIpPayload; }
        }

        internal override void Pack(System.IO.BinaryWriter b)
        {
            TkPppPayload.Pack(b);
        }

        internal override void Unpack(System.IO.BinaryReader b)
        {
            TkPppPayload.Unpack(b);
        }

        public override string ToString()
        {
            return TkPppPayload.ToString();
        }

        public override void FillDynamicFields()
        {
            TkPppPayload.FillDynamicFields();
        }
    }
}
