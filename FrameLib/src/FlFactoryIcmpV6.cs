using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Builds ICMPv6 frames
    /// </summary>
    public class FlFactoryIcmpV6
    {
        /// <summary>
        /// Builds an echo request frame
        /// </summary>
        public FlFrame EchoRequest(MacAddress srcMac, MacAddress destMac, Ipv6Address srcIp, Ipv6Address destIp, ushort idNum, ushort seqNum)
        {
            FlFrame frame = Common(srcMac, destMac, srcIp, destIp);

            FlLayerIcmpV6DataEchoRequest echoRequest = new FlLayerIcmpV6DataEchoRequest(idNum, seqNum);
            FlLayerIcmpV6 icmpLayer = new FlLayerIcmpV6();
            icmpLayer.EchoRequest = echoRequest;
            frame.Ipv6.IcmpV6 = new FlFrameIcmpV6(icmpLayer);

            // Dynamic fields are filled last, after the ICMPv6 payload is attached, so lengths and
            // checksums cover the finished message.
            frame.Ipv6.FillDynamicFields();

            return frame;
        }

        /// <summary>
        /// Builds an echo reply frame
        /// </summary>
        public FlFrame EchoReply(MacAddress srcMac, MacAddress destMac, Ipv6Address srcIp, Ipv6Address destIp, ushort idNum, ushort seqNum)
        {
            FlFrame frame = Common(srcMac, destMac, srcIp, destIp);

            FlLayerIcmpV6DataEchoReply echoReply = new FlLayerIcmpV6DataEchoReply(idNum, seqNum);
            FlLayerIcmpV6 icmpLayer = new FlLayerIcmpV6();
            icmpLayer.EchoReply = echoReply;
            frame.Ipv6.IcmpV6 = new FlFrameIcmpV6(icmpLayer);

            frame.Ipv6.FillDynamicFields();

            return frame;
        }

        /// <summary>
        /// Builds a router solicitation frame
        /// </summary>
        public FlFrame RouterSolicitation(MacAddress clientMac, Ipv6Address clientIp)
        {
            // The solicitation goes to the all-routers multicast group ff02::2 and its matching
            // multicast MAC.
            FlFrame frame = Common(clientMac, new MacAddress("3333-0000-0002"), clientIp, new Ipv6Address("ff02::2"));

            // Carries the client's MAC so a router can reply without first doing address
            // resolution.
            FlIcmpV6NdSourceAddressOption sourceAddrOption = new FlIcmpV6NdSourceAddressOption(clientMac);

            FlLayerIcmpV6DataNDRouterSolicit rs = new FlLayerIcmpV6DataNDRouterSolicit();
            rs.AddOption(sourceAddrOption);

            FlLayerIcmpV6 icmpLayer = new FlLayerIcmpV6();
            icmpLayer.RouterSolicitation = rs;
            frame.Ipv6.IcmpV6 = new FlFrameIcmpV6(icmpLayer);

            frame.Ipv6.FillDynamicFields();

            return frame;
        }

        /// <summary>
        /// Builds a router advertisement frame
        /// </summary>
        public FlFrame RouterAdvertisement(MacAddress serverMac, Ipv6Address serverIp, MacAddress clientMac, Ipv6Address clientIp, Ipv6Address prefix)
        {
            FlFrame frame = Common(serverMac, clientMac, serverIp, clientIp);

            FlIcmpV6NdSourceAddressOption sourceAddrOption = new FlIcmpV6NdSourceAddressOption(serverMac);

            FlLayerIcmpV6DataNDRouterAdvertise advertise = new FlLayerIcmpV6DataNDRouterAdvertise();
            advertise.AddOption(sourceAddrOption);
            // The prefix goes out as a /64, on-link and for autoconfiguration, with RFC 4861's
            // default valid and preferred lifetimes.
            advertise.AddOption(new FlIcmpV6NdPrefixInfoOption(64, FlIcmpV6OnOff.On, FlIcmpV6OnOff.On, 2592000, 604800, prefix));

            FlLayerIcmpV6 icmpLayer = new FlLayerIcmpV6();
            icmpLayer.RouterAdvertisement = advertise;
            frame.Ipv6.IcmpV6 = new FlFrameIcmpV6(icmpLayer);

            frame.Ipv6.FillDynamicFields();

            return frame;
        }


        /// <summary>
        /// Builds a neighbor solicitation frame
        /// </summary>
        public FlFrame NeighborSolicitation(MacAddress srcMac, MacAddress destMac, Ipv6Address srcAddr, Ipv6Address destAddr, Ipv6Address targetAddr)
        {
            FlFrame frame = Common(srcMac, destMac, srcAddr, destAddr);

            FlLayerIcmpV6DataNDNeighborSolicit ns = new FlLayerIcmpV6DataNDNeighborSolicit(targetAddr);
            FlLayerIcmpV6 icmpLayer = new FlLayerIcmpV6();
            icmpLayer.NeighborSolicitation = ns;
            frame.Ipv6.IcmpV6 = new FlFrameIcmpV6(icmpLayer);

            frame.Ipv6.FillDynamicFields();

            return frame;
        }

        /// <summary>
        /// Builds a neighbor solicitation frame for duplicate address detection
        /// </summary>
        public FlFrame NeighborSolicitationDaD(MacAddress clientMac, Ipv6Address destAddr, Ipv6Address targetAddr)
        {
            // The source address is unspecified, as duplicate address detection requires before
            // the address is confirmed.
            FlFrame frame = Common(clientMac, MacAddress.Factory.Ipv6Multicast(destAddr), Ipv6Address.Factory.Unspecified, destAddr);

            FlLayerIcmpV6DataNDNeighborSolicit ns = new FlLayerIcmpV6DataNDNeighborSolicit(targetAddr);

            FlLayerIcmpV6 icmpLayer = new FlLayerIcmpV6();
            icmpLayer.NeighborSolicitation = ns;
            frame.Ipv6.IcmpV6 = new FlFrameIcmpV6(icmpLayer);

            frame.Ipv6.FillDynamicFields();

            return frame;
        }

        /// <summary>
        /// Builds a neighbor advertisement frame
        /// </summary>
        public FlFrame NeighborAdvertisement(MacAddress sourceMac, MacAddress destMac, Ipv6Address sourceIp, Ipv6Address destIp, Ipv6Address targetAddr)
        {
            FlFrame frame = Common(sourceMac, destMac, sourceIp, destIp);

            // The three flags are passed in constructor order as Off, On, On; the DaD variant
            // below passes all Off.
            FlLayerIcmpV6DataNDNeighborAdvertise na = new FlLayerIcmpV6DataNDNeighborAdvertise(FlIcmpV6OnOff.Off, FlIcmpV6OnOff.On, FlIcmpV6OnOff.On, targetAddr);
            FlIcmpV6NdTargetAddressOption optTargetMac = new FlIcmpV6NdTargetAddressOption(sourceMac);
            na.AddOption(optTargetMac);

            FlLayerIcmpV6 icmpLayer = new FlLayerIcmpV6();
            icmpLayer.NeighborAdvertisement = na;
            frame.Ipv6.IcmpV6 = new FlFrameIcmpV6(icmpLayer);

            frame.Ipv6.FillDynamicFields();

            return frame;
        }

        /// <summary>
        /// Builds a neighbor advertisement frame for duplicate address detection
        /// </summary>
        public FlFrame NeighborAdvertisementDaD(MacAddress sourceMac, MacAddress destMac, Ipv6Address sourceIp, Ipv6Address destIp, Ipv6Address targetAddr)
        {
            FlFrame frame = Common(sourceMac, destMac, sourceIp, destIp);

            FlLayerIcmpV6DataNDNeighborAdvertise na = new FlLayerIcmpV6DataNDNeighborAdvertise(FlIcmpV6OnOff.Off, FlIcmpV6OnOff.Off, FlIcmpV6OnOff.Off, targetAddr);
            // The option holds the sender's MAC as the target link-layer address for the
            // advertised target.
            FlIcmpV6NdTargetAddressOption optTargetMac = new FlIcmpV6NdTargetAddressOption(sourceMac);
            na.AddOption(optTargetMac);

            FlLayerIcmpV6 icmpLayer = new FlLayerIcmpV6();
            icmpLayer.NeighborAdvertisement = na;
            frame.Ipv6.IcmpV6 = new FlFrameIcmpV6(icmpLayer);

            frame.Ipv6.FillDynamicFields();

            return frame;
        }

        /// <summary>
        /// Builds the Ethernet and IPv6 layers shared by all ICMPv6 frames
        /// </summary>
        private FlFrame Common(MacAddress srcMac, MacAddress destMac, Ipv6Address srcIp, Ipv6Address destIp)
        {
            FlLayerIpv6 ipLayer = new FlLayerIpv6();
            ipLayer.Header.Source = srcIp;
            ipLayer.Header.Destination = destIp;
            ipLayer.Header.NextType = IpProtocol.IcmpV6;
            // A hop limit of 255 is what neighbour discovery receivers check to accept the message
            // as link-local.
            ipLayer.Header.HopLimit = 255;

            return new FlFrame
                       {
                           Eth =
                               {
                                   Source = srcMac, 
                                   Dest = destMac, 
                                   Type = EthTypes.Ipv6
                               },
                           Ipv6 = new FlFrameIpv6(ipLayer)
                       };
        }
    }
}
