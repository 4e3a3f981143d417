using System.ComponentModel;
using System.IO;
using Utilities;

namespace FrameLib
{
    #region Doc

    // Big Endian byte order
    //    0                   1                   2                   3
    //    0 1 2 3 4 5 6 7 8 9 0 1 2 3 4 5 6 7 8 9 0 1 2 3 4 5 6 7 8 9 0 1
    //   +-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+
    //   |         Hardware Type         |           Protocol Type       |
    //   +-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+
    //   |  Hard Len     | Prot Len      |          Operation            |
    //   +-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+
    //   |                   Sender Hardware Address (6 bytes)           /
    //   +-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+
    //   /                 Sender IP Address (4 bytes)                   /
    //   +-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+
    //   /                   Target Hardware Address (6 bytes)           /
    //   +-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+
    //   /                    Target IP Address (4 bytes)                /
    //   +-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+

    #endregion

    /// <summary>
    /// Frame Arp
    /// </summary>
    [TypeDescriptionProvider(typeof (CustomTypeDescriptionProvider))]
    public class FlFrameArp : FlFrameBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public FlFrameArp()
        {
            // The reader constructor chains here, so Unpack always has an ARP layer to read into.
            layer = new FlLayerArp();
        }

        /// <summary>
        /// Constructor from Arp Layer
        /// </summary>
        public FlFrameArp(FlLayerArp arpLayer)
        {
            layer = arpLayer;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="b"></param>
        public FlFrameArp(BinaryReader b)
            : this()
        {
            // This relies on this() having created the layer first. Calling Unpack without a layer
            // would fail on a null Arp.
            Unpack(b);
        }

        #region Arp

        /// <summary>
        /// Arp member
        /// </summary>
        public FlLayerArp Arp
        {
            // Returns null when layer holds something other than an FlLayerArp.
            get { return layer as FlLayerArp; }
        }

        #endregion

        #region Overrides

        internal override void Pack(BinaryWriter b)
        {
            // Only the ARP layer is written. A Payload set on this frame is not packed.
            Arp.Pack(b);
        }

        internal override void Unpack(BinaryReader b)
        {
            Arp.Unpack(b);
        }

        /// <summary>
        /// Shows the ARP layer only. No payload line is added.
        /// </summary>
        public override string ToString()
        {
            return Arp.ToString();
        }

        public override void FillDynamicFields()
        {
            // Nothing to do here... 
        }

        #endregion //Overrides
    }
}
