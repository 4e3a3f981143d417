using System.ComponentModel;
using System.IO;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Frame of a BOOTP/DHCPv4 message carried in UDP.
    /// </summary>
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public class FlFrameBootP : FlFrameBase
    {
        public FlFrameBootP()
        {
            layer = new FlLayerBootP();
        }

        public FlFrameBootP(FlLayerBootP bootP)
        {
            layer = bootP;
        }

        public FlFrameBootP(BinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public FlLayerBootP BootP
        {
            get { return layer as FlLayerBootP; }
        }

        internal override void Pack(BinaryWriter b)
        {
            BootP.Pack(b);
        }

        internal override void Unpack(BinaryReader b)
        {
            BootP.Unpack(b);
        }

        public override string ToString()
        {
            return BootP.ToString();
        }

        /// <summary>
        /// The message has no computed fields; the UDP layer takes its length from GetPppoeLength.
        /// </summary>
        public override void FillDynamicFields()
        {
        }
    }
}
