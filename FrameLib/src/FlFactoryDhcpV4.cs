/*
 * Builds complete Ethernet, IPv4, UDP and DHCP frames for each DHCPv4 message type. Each public
 * method first calls Common for the outer layers with the chosen MAC addresses, IP addresses and
 * ports. It then fills a new FlLayerBootP with opcode, transaction id, addresses and options, and
 * attaches it as the UDP payload. FillDynamicFields runs last on the IPv4 frame: it fills the
 * payload layers first and then the IPv4 header from those payloads. The class keeps no state
 * between calls, and every call returns a new frame.
 */
using System;
using Utilities;


namespace FrameLib
{
    public class FlFactoryDhcpV4
    {
        /// <summary>
        /// 12 * 60 * 60 works out to 43200, the number of seconds in 12 hours.
        /// </summary>
        public const uint DefaultRenewTime = 12 * 60 * 60;
        /// <summary>
        /// 24 * 60 * 60 works out to 86400, the number of seconds in 24 hours.
        /// </summary>
        public const uint DefaultLeaseTime = 24 * 60 * 60;

        /// <summary>
        /// Constructs a DHCP discovery message
        /// </summary>
        /// <param name="clientMac"></param>
        /// <param name="xid"></param>
        /// <returns></returns>
        public FlFrame Discovery(MacAddress clientMac, uint xid)
        {
            // The client has no address yet, so it sends from IpAddress.Default to the broadcast
            // MAC and broadcast IP, from the client port to the server port.
            var frame = Common(clientMac, MacAddress.Factory.Broadcast, IpAddress.Default, IpAddress.GetIpAddress(IpAddressType.Broadcast), FlUdpPorts.Dhcpv4Client, FlUdpPorts.Dhcpv4Server);

            FlLayerBootP dhcp = new FlLayerBootP();
            dhcp.OpCode = FlBootpOpCodes.BootRequest;
            dhcp.Xid = xid;
            dhcp.ChAddr = clientMac;

            // Every method here adds the message-type option first and the stop-byte option last.
            // Any new option must go between them so that it comes before the stop byte.
            dhcp.AddOption(new FlBootpDhcpOption(FlDhcpMessageType.Discovery));
            dhcp.AddOption(new FlBootpStopByteOption());
            // The BootP payload must be attached before FillDynamicFields runs. Otherwise the IPv4
            // and UDP dynamic fields would be computed without the DHCP bytes.
            frame.Ipv4.Udp.BootP = new FlFrameBootP(dhcp);
            frame.Ipv4.FillDynamicFields();
            return frame;
        }


        /// <summary>
        /// Constructs a DHCP offer message
        /// </summary>
        /// <param name="clientMac"></param>
        /// <param name="serverMac"></param>
        /// <param name="clientIp"></param>
        /// <param name="serverIp"></param>
        /// <param name="xid"></param>
        /// <returns></returns>
        public FlFrame Offer(MacAddress clientMac, MacAddress serverMac, IpAddress clientIp, IpAddress serverIp, IpAddress subnetMask, uint renewTime, uint leaseTime, uint xid)
        {
            // The offer goes from the server's MAC and IP to the broadcast MAC and broadcast IP,
            // from the server port to the client port. The client is not yet addressed by its
            // offered IP.
            var frame = Common(serverMac, MacAddress.Factory.Broadcast, serverIp, IpAddress.GetIpAddress(IpAddressType.Broadcast), FlUdpPorts.Dhcpv4Server, FlUdpPorts.Dhcpv4Client);
            
            FlLayerBootP dhcp = new FlLayerBootP();
            dhcp.OpCode = FlBootpOpCodes.BootReply;
            // YiAddr carries the address offered to the client, and SiAddr carries the server's
            // own address.
            dhcp.YiAddr = clientIp;
            dhcp.SiAddr = serverIp;
            dhcp.Xid = xid;
            dhcp.ChAddr = clientMac;

            dhcp.AddOption(new FlBootpDhcpOption(FlDhcpMessageType.Offer));
            // Offer carries renewal time, lease time and subnet mask. Ack, by contrast, sends only
            // the two times.
            dhcp.AddOption(new FlBootpDhcpTimeOption(FlBootpOptionType.RenewalTimeValue, renewTime));
            dhcp.AddOption(new FlBootpDhcpTimeOption(FlBootpOptionType.IpAddressLeaseTime, leaseTime));
            dhcp.AddOption(new FlBootpAddressOption(FlBootpOptionType.SubnetMask, subnetMask));
            dhcp.AddOption(new FlBootpStopByteOption());
            frame.Ipv4.Udp.BootP = new FlFrameBootP(dhcp);
            frame.Ipv4.FillDynamicFields();
            return frame;
        }


        /// <summary>
        /// Constructs a DHCP request message
        /// </summary>
        /// <param name="clientMac"></param>
        /// <param name="serverMac"></param>
        /// <param name="clientIp"></param>
        /// <param name="serverIp"></param>
        /// <param name="xid"></param>
        /// <returns></returns>
        public FlFrame Request(MacAddress clientMac, MacAddress serverMac, IpAddress clientIp, IpAddress serverIp, uint xid)
        {
            // The request is unicast to the server's MAC and IP, but the IP source stays
            // IpAddress.Default. The client's address travels in CiAddr instead.
            var frame = Common(clientMac, serverMac, IpAddress.Default, serverIp, FlUdpPorts.Dhcpv4Client, FlUdpPorts.Dhcpv4Server);

            FlLayerBootP dhcp = new FlLayerBootP();
            dhcp.OpCode = FlBootpOpCodes.BootRequest;
            dhcp.Xid = xid;
            dhcp.CiAddr = clientIp;
            dhcp.ChAddr = clientMac;

            dhcp.AddOption(new FlBootpDhcpOption(FlDhcpMessageType.Request));
            // The chosen server is named by a ServerIdentifier option, built through the generic
            // address option with a 4-byte length.
            dhcp.AddOption(new FlBootpAddressOption(FlBootpOptionType.ServerIdentifier, serverIp));
            dhcp.AddOption(new FlBootpStopByteOption());
            frame.Ipv4.Udp.BootP = new FlFrameBootP(dhcp);
            frame.Ipv4.FillDynamicFields();
            return frame;
        }

        
        /// <summary>
        /// Constructs a DHCP ack message
        /// </summary>
        /// <param name="clientMac"></param>
        /// <param name="serverMac"></param>
        /// <param name="clientIp"></param>
        /// <param name="serverIp"></param>
        /// <param name="xid"></param>
        /// <returns></returns>
        public FlFrame Ack(MacAddress clientMac, MacAddress serverMac, IpAddress clientIp, IpAddress serverIp, uint renewTime, uint leaseTime, uint xid)
        {
            // Ack is addressed straight to clientMac and clientIp, unlike Offer, which broadcasts.
            // It swaps ports to run from server to client.
            var frame = Common(serverMac, clientMac, serverIp, clientIp, FlUdpPorts.Dhcpv4Server, FlUdpPorts.Dhcpv4Client);

            FlLayerBootP dhcp = new FlLayerBootP();
            dhcp.OpCode = FlBootpOpCodes.BootReply;
            dhcp.Xid = xid;
            dhcp.YiAddr = clientIp;
            dhcp.SiAddr = serverIp;
            dhcp.ChAddr = clientMac;
            
            dhcp.AddOption(new FlBootpDhcpOption(FlDhcpMessageType.Ack));
            dhcp.AddOption(new FlBootpDhcpTimeOption(FlBootpOptionType.RenewalTimeValue, renewTime));
            dhcp.AddOption(new FlBootpDhcpTimeOption(FlBootpOptionType.IpAddressLeaseTime, leaseTime));
            dhcp.AddOption(new FlBootpStopByteOption());
            frame.Ipv4.Udp.BootP = new FlFrameBootP(dhcp);
            frame.Ipv4.FillDynamicFields();
            return frame;
        }

        
        /// <summary>
        /// Constructs a DHCP decline message
        /// </summary>
        /// <param name="clientMac"></param>
        /// <param name="serverMac"></param>
        /// <param name="clientIp"></param>
        /// <param name="serverIp"></param>
        /// <param name="xid"></param>
        /// <returns></returns>
        public FlFrame Decline(MacAddress clientMac, MacAddress serverMac, IpAddress clientIp, IpAddress serverIp, uint xid)
        {
            // Decline uses the client's own IP as the IPv4 source. Request, by contrast, uses
            // IpAddress.Default as the source.
            var frame = Common(clientMac, serverMac, clientIp, serverIp, FlUdpPorts.Dhcpv4Client, FlUdpPorts.Dhcpv4Server);

            FlLayerBootP dhcp = new FlLayerBootP();
            dhcp.OpCode = FlBootpOpCodes.BootRequest;
            dhcp.Xid = xid;
            dhcp.CiAddr = clientIp;
            dhcp.ChAddr = clientMac;
            
            dhcp.AddOption(new FlBootpDhcpOption(FlDhcpMessageType.Decline));
            dhcp.AddOption(new FlBootpStopByteOption());
            frame.Ipv4.Udp.BootP = new FlFrameBootP(dhcp);
            frame.Ipv4.FillDynamicFields();
            return frame;
        }


        /// <summary>
        /// Constructs a DHCP nak message
        /// </summary>
        /// <param name="clientMac"></param>
        /// <param name="serverMac"></param>
        /// <param name="clientIp"></param>
        /// <param name="serverIp"></param>
        /// <param name="xid"></param>
        /// <returns></returns>
        public FlFrame Nak(MacAddress clientMac, MacAddress serverMac, IpAddress clientIp, IpAddress serverIp, uint xid)
        {
            // Nak uses the same unicast server-to-client addressing as Ack, with no options
            // besides the message type.
            var frame = Common(serverMac, clientMac, serverIp, clientIp, FlUdpPorts.Dhcpv4Server, FlUdpPorts.Dhcpv4Client);
            
            FlLayerBootP dhcp = new FlLayerBootP();
            dhcp.OpCode = FlBootpOpCodes.BootReply;
            dhcp.Xid = xid;
            dhcp.YiAddr = clientIp;
            dhcp.SiAddr = serverIp;
            dhcp.ChAddr = clientMac;

            dhcp.AddOption(new FlBootpDhcpOption(FlDhcpMessageType.Nak));
            dhcp.AddOption(new FlBootpStopByteOption());
            frame.Ipv4.Udp.BootP = new FlFrameBootP(dhcp);
            frame.Ipv4.FillDynamicFields();
            return frame;
        }


        /// <summary>
        /// Constructs a DHCP release message
        /// </summary>
        /// <param name="clientMac"></param>
        /// <param name="serverMac"></param>
        /// <param name="clientIp"></param>
        /// <param name="serverIp"></param>
        /// <param name="xid"></param>
        /// <returns></returns>
        public FlFrame Release(MacAddress clientMac, MacAddress serverMac, IpAddress clientIp, IpAddress serverIp, uint xid)
        {
            // Release is unicast from the client's MAC and IP to the server's MAC and IP.
            var frame = Common(clientMac, serverMac, clientIp, serverIp, FlUdpPorts.Dhcpv4Client, FlUdpPorts.Dhcpv4Server);
            
            FlLayerBootP dhcp = new FlLayerBootP();
            dhcp.OpCode = FlBootpOpCodes.BootRequest;
            dhcp.Xid = xid;
            dhcp.CiAddr = clientIp;
            dhcp.ChAddr = clientMac;

            dhcp.AddOption(new FlBootpDhcpOption(FlDhcpMessageType.Release));
            // Release identifies the client through a client-id option built from its MAC. It
            // names the server through FlBootpDhcpServerIdOption, whereas Request uses
            // FlBootpAddressOption for the same purpose.
            dhcp.AddOption(new FlBootpClientIdOption(clientMac));
            dhcp.AddOption(new FlBootpDhcpServerIdOption(serverIp));
            dhcp.AddOption(new FlBootpStopByteOption());
            frame.Ipv4.Udp.BootP = new FlFrameBootP(dhcp);
            frame.Ipv4.FillDynamicFields();
            return frame;
        }


        /// <summary>
        /// Constructs a DHCP inform message
        /// </summary>
        /// <param name="clientMac"></param>
        /// <param name="serverMac"></param>
        /// <param name="clientIp"></param>
        /// <param name="serverIp"></param>
        /// <param name="xid"></param>
        /// <returns></returns>
        public FlFrame Inform(MacAddress clientMac, MacAddress serverMac, IpAddress clientIp, IpAddress serverIp, uint xid)
        {
            var frame = Common(clientMac, serverMac, clientIp, serverIp, FlUdpPorts.Dhcpv4Client, FlUdpPorts.Dhcpv4Server);

            FlLayerBootP dhcp = new FlLayerBootP();
            dhcp.OpCode = FlBootpOpCodes.BootRequest;
            dhcp.Xid = xid;
            // Inform clears YiAddr explicitly and carries the client address in CiAddr. It adds a
            // client-id option but no server-id option.
            dhcp.YiAddr = new IpAddress("0.0.0.0");
            dhcp.CiAddr = clientIp;
            dhcp.ChAddr = clientMac;

            dhcp.AddOption(new FlBootpDhcpOption(FlDhcpMessageType.Inform));
            dhcp.AddOption(new FlBootpClientIdOption(clientMac));
            dhcp.AddOption(new FlBootpStopByteOption());
            frame.Ipv4.Udp.BootP = new FlFrameBootP(dhcp);
            frame.Ipv4.FillDynamicFields();
            return frame;
        }


        /// <summary>
        /// Constructs common IP packet parameters for dhcp messages
        /// </summary>
        /// <param name="srcMac"></param>
        /// <param name="destMac"></param>
        /// <param name="srcIp"></param>
        /// <param name="destIp"></param>
        /// <param name="srcPort"></param>
        /// <param name="destPort"></param>
        /// <returns></returns>
        FlFrame Common(MacAddress srcMac, MacAddress destMac, IpAddress srcIp, IpAddress destIp, FlUdpPorts srcPort, FlUdpPorts destPort)
        {
            // The IPv4 protocol is set to Udp to match the UDP payload attached below. On
            // unpacking, FlFrameIpv4 uses this field to parse the payload back as FlFrameUdp.
            FlLayerIpv4 ipv4 = new FlLayerIpv4();
            ipv4.Source = srcIp;
            ipv4.Dest = destIp;
            ipv4.Protocol = IpProtocol.Udp;

            var udp = new FlLayerUdp();
            udp.SourcePort = srcPort;
            udp.DestinationPort  = destPort;
            
            // Ethertype Ipv4 marks the Ethernet payload as the IPv4 frame assigned next.
            FlFrame ethFrame = new FlFrame();
            ethFrame.Eth.Source = srcMac;
            ethFrame.Eth.Dest = destMac;
            ethFrame.Eth.Type = EthTypes.Ipv4;
            // The IPv4 frame is assigned before its Udp property is set, because Udp is stored as
            // that frame's payload. The callers rely on frame.Ipv4.Udp being non-null when they
            // attach BootP.
            ethFrame.Ipv4 = new FlFrameIpv4(ipv4);
            ethFrame.Ipv4.Udp = new FlFrameUdp(udp);
            return ethFrame;
        }
    }
}
