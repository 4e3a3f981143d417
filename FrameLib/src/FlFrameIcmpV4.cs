/*
 * Wraps an ICMPv4 layer as a frame. The layer is kept in the inherited layer field, and packing,
 * text output and dynamic-field filling are all passed to it. Unpacking needs the enclosing IPv4
 * layer, so the reader constructor first builds an empty layer and then calls the two-argument
 * Unpack. The one-argument override only throws.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace FrameLib
{
    [TypeDescriptionProvider(typeof(Utilities.CustomTypeDescriptionProvider))]
    public class FlFrameIcmpV4 : FlFrameBase
    {
        public FlFrameIcmpV4() {
            IcmpV4 = new FlLayerIcmpV4();
        }

        public FlFrameIcmpV4(FlLayerIcmpV4 icmpV4) {
            layer = icmpV4;
        }

        public FlFrameIcmpV4(BinaryReader b, FlLayerIpv4 ipv4) : this()
        {
            Unpack(b, ipv4);
        }        

        public FlLayerIcmpV4 IcmpV4{
            get { return layer as FlLayerIcmpV4; }
            set { this.layer = value; }
        }

        #region Pack/Unpack

        internal override void Pack(BinaryWriter b)
        {
            IcmpV4.Pack(b);
        }

        internal override void Unpack(BinaryReader b)
        {
            // Throws on every call; callers must use the overload that takes the IPv4 layer.
            throw new ApplicationException("Cannot use because we require specific context information to unpack");
        }

        internal void Unpack(BinaryReader b, FlLayerIpv4 ipv4)
        {
            IcmpV4.Unpack(b, ipv4);
        }
        #endregion

        public override string ToString()
        {
            return IcmpV4.ToString();
        }

        public override void FillDynamicFields()
        {
            IcmpV4.FillDynamicFields();
        }
    }
}
