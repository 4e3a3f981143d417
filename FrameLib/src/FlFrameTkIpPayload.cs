using System.ComponentModel;
using Utilities;

namespace FrameLib
{
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public class FlFrameTkIpPayload : FlFrameBase
    {
        #region constructors

        public FlFrameTkIpPayload()
        {
            layer = new FlLayerTkIpPayload();
        }

        /// <summary>
        /// The given layer is used as it is, so later changes to p show up in this frame.
        /// </summary>
        public FlFrameTkIpPayload(FlLayerTkIpPayload p)
        {
            layer = p;
        }

        public FlFrameTkIpPayload(System.IO.BinaryReader b) : this()
        {
            Unpack(b);
        }

        #endregion constructors

        #region properties

        public FlLayerTkIpPayload TkIpPayload
        {
            get
            {
                // Returns null if layer is some other type, and then every method below would
                // throw.
                return layer as FlLayerTkIpPayload;
            }
        }

        #endregion properties

        #region functions

        internal override void Pack(System.IO.BinaryWriter b)
        {
            TkIpPayload.Pack(b);
        }

        internal override void Unpack(System.IO.BinaryReader b)
        {
            TkIpPayload.Unpack(b);
        }

        public override string ToString()
        {
            return TkIpPayload.ToString();
        }

        public override void FillDynamicFields()
        {
            TkIpPayload.FillDynamicFields();
        }

        #endregion functions
    }
}
