using System;
using System.ComponentModel;
using System.IO;

namespace FrameLib
{
    [TypeDescriptionProvider(typeof(Utilities.CustomTypeDescriptionProvider))]
    public class FlFrameIcmpV6 : FlFrameBase
    {
        public FlFrameIcmpV6()
        {
            layer = new FlLayerIcmpV6();
        }

        public FlFrameIcmpV6(FlLayerIcmpV6 icmpV6)
        {
            layer = icmpV6;
        }

        public FlFrameIcmpV6(BinaryReader b, FlLayerIpv6 ipv6)
            : this()
        {
            Unpack(b, ipv6);
        }

        public FlLayerIcmpV6 IcmpV6
        {
            get { return layer as FlLayerIcmpV6; }
        }

        internal override void Pack(BinaryWriter b)
        {
            IcmpV6.Pack(b);
        }

        internal override void Unpack(BinaryReader b)
        {
            throw new ApplicationException("Cannot use because we require specific context information to unpack");
        }

        internal void Unpack(BinaryReader b, FlLayerIpv6 ipv6)
        {
            IcmpV6.Unpack(b, ipv6);
        }

        public override string ToString()
        {
            return IcmpV6.ToString();
        }

        /// <summary>
        /// The checksum needs the addresses of the enclosing IPv6 frame, so this frame must be the
        /// payload of an FlFrameIpv6.
        /// </summary>
        public override void FillDynamicFields()
        {
            IcmpV6.FillDynamicFields(((FlFrameIpv6)Parent).Ipv6);
        }
    }
}
