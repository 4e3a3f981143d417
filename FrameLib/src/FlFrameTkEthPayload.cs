/*
 * Wraps an FlLayerTkEthPayload as a frame. The layer sits in the inherited layer field, and every
 * pack, unpack, text and dynamic-field call goes straight to it. The reader constructor runs the
 * default constructor first so that Unpack has a layer to fill.
 */
using System.IO;

namespace FrameLib
{
    public class FlFrameTkEthPayload : FlFrameBase
    {
        #region Con/de structor
        public FlFrameTkEthPayload()
        {
            layer = new FlLayerTkEthPayload();
        }

        public FlFrameTkEthPayload(FlLayerTkEthPayload p)
        {
            layer = p;
        }

        public FlFrameTkEthPayload(BinaryReader b)
            : this()
        {
            Unpack(b);
        }
        #endregion

        public FlLayerTkEthPayload TkEthPayload { get { return layer as FlLayerTkEthPayload; } }

        #region Pack/Unpack

        internal override void Pack(BinaryWriter b)
        {
            TkEthPayload.Pack(b);
        }

        internal override void Unpack(BinaryReader b)
        {
            TkEthPayload.Unpack(b);
        }
        #endregion
        #region ToString

        public override string ToString()
        {
            return TkEthPayload.ToString();
        }

        public override void FillDynamicFields()
        {
            TkEthPayload.FillDynamicFields();
        }
        #endregion
    }
}
