namespace FrameLib
{
    using System.ComponentModel;
    using System.IO;
    using Utilities;

    /// <summary>
    /// Frame wrapper that delegates packing, parsing, printing and dynamic-field filling to its
    /// MLDv2 layer.
    /// </summary>
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public class FlFrameMldV2 : FlFrameBase
    {
        public FlFrameMldV2()
        {
            layer = new FlLayerMldV2();
        }

        public FlFrameMldV2(BinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public FlLayerMldV2 MldV2
        {
            get { return layer as FlLayerMldV2; }
        }

        internal override void Pack(BinaryWriter b)
        {
            MldV2.Pack(b);
        }

        internal override void Unpack(BinaryReader b)
        {
            MldV2.Unpack(b);
        }

        public override string ToString()
        {
            return MldV2.ToString();
        }

        public override void FillDynamicFields()
        {
            MldV2.FillDynamicFields(((FlFrameIpv6)Parent).Ipv6);
        }
    }
}
