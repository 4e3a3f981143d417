using System.IO;

namespace FrameLib
{
    /// <summary>
    /// Frame of a DHCPv6 relay-forward or relay-reply message carried in UDP.
    /// </summary>
    public class FlFrameDhcpV6Relay : FlFrameBase
    {
        public FlFrameDhcpV6Relay()
        {
            layer = new FlLayerDhcpV6RelayAgent();
        }

        public FlFrameDhcpV6Relay(FlLayerDhcpV6RelayAgent relayLayer)
        {
            layer = relayLayer;
        }

        public FlFrameDhcpV6Relay(BinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public FlLayerDhcpV6RelayAgent DhcpV6RelayAgent
        {
            get { return layer as FlLayerDhcpV6RelayAgent; }
        }

        internal override void Pack(BinaryWriter b)
        {
            DhcpV6RelayAgent.Pack(b);
        }

        internal override void Unpack(BinaryReader b)
        {
            DhcpV6RelayAgent.Unpack(b);
        }

        public override string ToString()
        {
            return DhcpV6RelayAgent.ToString();
        }

        public override void FillDynamicFields()
        {
            DhcpV6RelayAgent.FillDynamicFields();
        }
    }
}
