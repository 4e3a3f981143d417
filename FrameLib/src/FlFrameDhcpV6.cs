/*
 * Wraps a single FlLayerDhcpV6 as a frame. Pack, Unpack, ToString and FillDynamicFields all
 * delegate to that layer. The reader constructor first creates a fresh layer and then reads into
 * it.
 */
using System.IO;
using Utilities;

namespace FrameLib
{
    public class FlFrameDhcpV6 : FlFrameBase
    {
        public FlFrameDhcpV6() : base()
        {
            layer = new FlLayerDhcpV6();
        }

        public FlFrameDhcpV6(FlLayerDhcpV6 dhcpv6Layer)
        {
            layer = dhcpv6Layer;
        }

        public FlFrameDhcpV6(BinaryReader b) : this()
        {
            Unpack(b);
        }

        public FlLayerDhcpV6 DhcpV6
        {
            // Returns null when the layer is not an FlLayerDhcpV6, for example after construction
            // with null; the delegating methods then fail.
            get { return layer as FlLayerDhcpV6; }
        }

        internal override void Pack(BinaryWriter b)
        {
            DhcpV6.Pack(b);
        }

        internal override void Unpack(BinaryReader b)
        {
            DhcpV6.Unpack(b);
        }

        public override string ToString()
        {
            return DhcpV6.ToString();
        }

        public override void FillDynamicFields()
        {
            DhcpV6.FillDynamicFields();
        }
    }
}
