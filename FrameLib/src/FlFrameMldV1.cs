namespace FrameLib
{
    using System.ComponentModel;
    using System.IO;
    using Utilities;

    /// <summary>
    /// Frame wrapper that delegates packing, parsing, printing and dynamic-field filling to its
    /// MLDv1 layer.
    /// </summary>
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public class FlFrameMldV1 : FlFrameBase
    {
        public FlFrameMldV1()
        {
            layer = new FlLayerMldV1();
        }

        public FlFrameMldV1(FlLayerMldV1 mldV1)
        {
            layer = mldV1;
        }

        public FlFrameMldV1(BinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public FlLayerMldV1 MldV1
        {
            get { return layer as FlLayerMldV1; }
        }

        internal override void Pack(BinaryWriter b)
        {
            MldV1.Pack(b);
        }

        internal override void Unpack(BinaryReader b)
        {
            MldV1.Unpack(b);
        }

        public override string ToString()
        {
            return MldV1.ToString();
        }

        public override void FillDynamicFields()
        {
            MldV1.FillDynamicFields(((FlFrameIpv6)Parent).Ipv6);
        }
    }
}
