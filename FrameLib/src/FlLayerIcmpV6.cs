using System.ComponentModel;
using System.IO;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// ICMPv6 layer holding one message body: echo request/reply or a neighbour discovery message.
    /// </summary>
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public class FlLayerIcmpV6 : FlLayer
    {
        private FlLayerIcmpV6DataBase data;

        public FlLayerIcmpV6DataEchoRequest EchoRequest
        {
            get { return data as FlLayerIcmpV6DataEchoRequest; }
            set { data = value; }
        }

        public FlLayerIcmpV6DataEchoReply EchoReply
        {
            get { return data as FlLayerIcmpV6DataEchoReply; }
            set { data = value; }
        }

        public FlLayerIcmpV6DataNDRouterSolicit RouterSolicitation
        {
            get { return data as FlLayerIcmpV6DataNDRouterSolicit; }
            set { data = value; }
        }

        public FlLayerIcmpV6DataNDRouterAdvertise RouterAdvertisement
        {
            get { return data as FlLayerIcmpV6DataNDRouterAdvertise; }
            set { data = value; }
        }

        public FlLayerIcmpV6DataNDNeighborSolicit NeighborSolicitation
        {
            get { return data as FlLayerIcmpV6DataNDNeighborSolicit; }
            set { data = value; }
        }

        public FlLayerIcmpV6DataNDNeighborAdvertise NeighborAdvertisement
        {
            get { return data as FlLayerIcmpV6DataNDNeighborAdvertise; }
            set { data = value; }
        }

        public FlLayerIcmpV6()
            : base()
        {
        }

        public FlLayerIcmpV6(BinaryReader b, FlLayerIpv6 ipv6)
            : this()
        {
            Unpack(b, ipv6);
        }

        public override void Pack(BinaryWriter b)
        {
            data.Pack(b);
        }

        public override void Unpack(BinaryReader b)
        {
            throw new System.ApplicationException("Cannot use because we require specific context information to unpack");
        }

        /// <summary>
        /// Peeks at the type byte and reads the matching message; the echo messages take their
        /// data length from the IPv6 layer.
        /// </summary>
        public void Unpack(BinaryReader b, FlLayerIpv6 ipv6)
        {
            FlIcmpV6MessageType type = (FlIcmpV6MessageType)b.ReadByte();
            b.BaseStream.Position--;
            switch (type)
            {
                case FlIcmpV6MessageType.EchoRequest:
                    data = new FlLayerIcmpV6DataEchoRequest(b, ipv6);
                    break;
                case FlIcmpV6MessageType.EchoReply:
                    data = new FlLayerIcmpV6DataEchoReply(b, ipv6);
                    break;
                case FlIcmpV6MessageType.RouterSolicitation:
                    data = new FlLayerIcmpV6DataNDRouterSolicit(b);
                    break;
                case FlIcmpV6MessageType.RouterAdvertisement:
                    data = new FlLayerIcmpV6DataNDRouterAdvertise(b);
                    break;
                case FlIcmpV6MessageType.NeighborSolicitation:
                    data = new FlLayerIcmpV6DataNDNeighborSolicit(b);
                    break;
                case FlIcmpV6MessageType.NeighborAdvertisement:
                    data = new FlLayerIcmpV6DataNDNeighborAdvertise(b);
                    break;
                default:
                    throw new FrameLibException("Unknown ICMPv6 type " + type);
            }
        }

        /// <summary>
        /// Fills the checksum of the message, which covers the IPv6 pseudo-header.
        /// </summary>
        public void FillDynamicFields(FlLayerIpv6 ipv6)
        {
            data.FillDynamicFields(ipv6);
        }
    }
}
