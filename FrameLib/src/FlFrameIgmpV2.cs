namespace FrameLib
{
    using System.ComponentModel;
    using System.IO;
    using Utilities;

    /// <summary>
    /// Frame wrapper that delegates packing, parsing, printing and dynamic-field filling to its
    /// IGMPv2 layer.
    /// </summary>
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public class FlFrameIgmpV2 : FlFrameBase
    {
        public FlFrameIgmpV2()
        {
            layer = new FlLayerIgmpV2();
        }

        public FlFrameIgmpV2(FlLayerIgmpV2 igmpV2)
        {
            layer = igmpV2;
        }

        public FlFrameIgmpV2(BinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public FlLayerIgmpV2 IgmpV2
        {
            // Yields null if the layer is not an IGMPv2 layer.
            get { return layer as FlLayerIgmpV2; }
        }

        internal override void Pack(BinaryWriter b)
        {
            IgmpV2.Pack(b);
        }

        internal override void Unpack(BinaryReader b)
        {
            IgmpV2.Unpack(b);
        }

        public override string ToString()
        {
            return IgmpV2.ToString();
        }

        public override void FillDynamicFields()
        {
            IgmpV2.FillDynamicFields();
        }
    }
}
