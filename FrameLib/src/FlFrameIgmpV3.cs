namespace FrameLib
{
    using System.ComponentModel;
    using System.IO;
    using Utilities;

    /// <summary>
    /// Frame wrapper that delegates packing, parsing, printing and dynamic-field filling to its
    /// IGMPv3 layer.
    /// </summary>
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public class FlFrameIgmpV3 : FlFrameBase
    {
        public FlFrameIgmpV3()
        {
            layer = new FlLayerIgmpV3();
        }

        public FlFrameIgmpV3(FlLayerIgmpV3 igmpV3)
        {
            layer = igmpV3;
        }

        public FlFrameIgmpV3(BinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public FlLayerIgmpV3 IgmpV3
        {
            // Yields null if the layer was replaced by a non-IGMPv3 layer.
            get { return layer as FlLayerIgmpV3; }
        }

        internal override void Pack(BinaryWriter b)
        {
            IgmpV3.Pack(b);
        }

        internal override void Unpack(BinaryReader b)
        {
            IgmpV3.Unpack(b);
        }

        public override string ToString()
        {
            return IgmpV3.ToString();
        }

        public override void FillDynamicFields()
        {
            IgmpV3.FillDynamicFields();
        }
    }
}
