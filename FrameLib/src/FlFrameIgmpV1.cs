namespace FrameLib
{
    using Utilities;
    using System.IO;
    using System.ComponentModel;

    /// <summary>
    /// Wraps one IGMPv1 layer; every call goes to the layer held in the base.
    /// </summary>
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public class FlFrameIgmpV1 : FlFrameBase
    {
        public FlFrameIgmpV1()
        {
            this.layer = new FlLayerIgmpV1();
        }

        public FlFrameIgmpV1(FlLayerIgmpV1 igmpV1)
        {
            this.layer = igmpV1;
        }

        public FlFrameIgmpV1(BinaryReader b)
            : this()
        {
            this.Unpack(b);
        }
        
        /// <summary>
        /// Returns null if the held layer is not an IGMPv1 layer.
        /// </summary>
        public FlLayerIgmpV1 IgmpV1 { get { return this.layer as FlLayerIgmpV1; } }
        internal override void Pack(BinaryWriter b)
        {
            this.IgmpV1.Pack(b);
        }

        internal override void Unpack(BinaryReader b)
        {
            this.IgmpV1.Unpack(b);
        }

        public override string ToString()
        {
            return this.IgmpV1.ToString();
        }

        public override void FillDynamicFields()
        {
            this.IgmpV1.FillDynamicFields();
        }
    }
}
