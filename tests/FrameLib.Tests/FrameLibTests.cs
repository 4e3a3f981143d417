using System.Linq;
using FrameLib;
using Utilities;
using Xunit;

namespace FrameLib.Tests
{
    public class FrameLibTests
    {
        static readonly MacAddress HostMac = new MacAddress("0011-2233-4455");
        static readonly MacAddress ServerMac = new MacAddress("00AA-BBCC-DDEE");
        readonly FlLore lore = new FlLore();

        static byte[] Bytes(string hex)
        {
            return util.StringToByteArray(hex.Replace(" ", ""));
        }

        // Ethernet / IPv4 / ICMP echo, packed with lengths, checksums and padding filled in, then parsed back.
        [Fact]
        public void IcmpEchoInIpv4PacksToTheWireFormatAndParsesBack()
        {
            FlLayerIpv4 ip = new FlLayerIpv4();
            ip.Source = new IpAddress("10.0.0.1");
            ip.Dest = new IpAddress("10.0.0.2");
            ip.Protocol = IpProtocol.Icmp;
            FlLayerIcmpV4 icmp = new FlLayerIcmpV4();
            icmp.Echo = new FlLayerIcmpV4DataEcho(7, 1, new byte[] { 1, 2, 3, 4 });
            FlFrame frame = new FlFrame();
            frame.Eth.Dest = ServerMac;
            frame.Eth.Source = HostMac;
            frame.Eth.Type = EthTypes.Ipv4;
            frame.Ipv4 = new FlFrameIpv4(ip);
            frame.Ipv4.IcmpV4 = new FlFrameIcmpV4(icmp);

            frame.FillDynamicFields();

            byte[] expected = Bytes("00AABBCCDDEE 001122334455 0800"
                + "4500 0020 0000 0000 0101 A5DB 0A000001 0A000002"
                + "0800 F3F1 0007 0001 01020304"
                + "0000000000000000000000000000");
            Assert.Equal(expected, frame.ToBytes());

            FlFrame parsed = new FlFrame(expected);
            Assert.True(lore.Ipv4.HasSrc(parsed, new IpAddress("10.0.0.1")));
            Assert.True(lore.Ipv4.HasValidChecksum(parsed));
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, parsed.Ipv4.IcmpV4.IcmpV4.Echo.Data.ToArray());
            Assert.Equal(14, parsed.Trailer.Count);
            Assert.Equal("Eth Ipv4 IcmpV4 ", parsed.GetProtocolString());
        }

        // The DHCP discover of the factory: broadcast, UDP 68 -> 67, BOOTP with the magic cookie,
        // message type Discover and the end option.
        [Fact]
        public void DhcpDiscoverFromTheFactoryParsesAsBootp()
        {
            FlFrame frame = new FlFactoryDhcpV4().Discovery(HostMac, 0x12345678);

            FlFrame parsed = new FlFrame(frame.ToBytes());

            Assert.True(lore.Eth.HasDest(parsed, MacAddress.Broadcast));
            Assert.True(lore.Ipv4.HasValidChecksum(parsed));
            FlLayerUdp udp = parsed.Ipv4.Udp.Udp;
            Assert.Equal(FlUdpPorts.Dhcpv4Server, udp.DestinationPort);
            // 8 UDP bytes + 236 fixed BOOTP bytes + cookie 4 + message type 3 + end 1.
            Assert.Equal(252, udp.UdpLength);
            Assert.Equal(udp.Checksum, udp.CalculateV4Checksum(parsed.Ipv4.Ipv4, parsed.Ipv4.Udp.BootP.BootP));
            FlLayerBootP bootp = parsed.Ipv4.Udp.BootP.BootP;
            Assert.Equal(0x12345678u, bootp.Xid);
            Assert.Equal(HostMac, bootp.ChAddr);
            Assert.IsType<FlBootpMagicCookie>(bootp.Options[0]);
            Assert.Equal(FlDhcpMessageType.DhcpDiscover, ((FlBootpDhcpOption)bootp.Options[1]).MessageType);
            Assert.Equal(FlBootpOptionType.End, bootp.Options.Last().Type);
        }

        // An IGMPv2 join on a VLAN: classified by the lore as a report for the group, from the
        // sender, with router alert and valid checksums.
        [Fact]
        public void IgmpV2JoinOnAVlanIsClassifiedAsAReport()
        {
            IpAddress group = new IpAddress("239.1.1.1");
            FlUtilSourceIpv4 host = new FlUtilSourceIpv4(HostMac, new IpAddress("10.0.0.5"),
                new FlEthVlan(EthTypes.CVlan, new VlanTag(100)));
            FlFrame join = new FlFactoryIgmpV2().Join(host, group);

            FlFrame parsed = new FlFrame(join.ToBytes());

            Assert.Equal(100, parsed.Eth.Vlans.Single().Vlan.Vid);
            Assert.True(lore.IgmpV2.HasSrc(parsed, host));
            Assert.True(lore.IgmpV2.IsReport(parsed));
            Assert.False(lore.IgmpV2.IsQuery(parsed));
            Assert.True(lore.IgmpV2.HasGrp(parsed, group));
            Assert.True(lore.IgmpV2.HasValidChecksum(parsed));
            Assert.True(lore.Ipv4.HasRouterAlert(parsed));
            Assert.Equal(new MacAddress("0100-5E01-0101"), parsed.Eth.Dest);
        }

        // An MLDv1 done message (hop-by-hop router alert + padding, then MLD) is read back as MLDv1
        // and classified as a leave.
        [Fact]
        public void MldV1LeaveWithHopByHopHeaderIsClassifiedAsLeave()
        {
            Ipv6Address group = new Ipv6Address("FF0E::1:2");
            FlUtilSourceIpv6 host = new FlUtilSourceIpv6(HostMac, new Ipv6Address("FE80::1"));
            FlFrame leave = new FlFactoryMldV1().Leave(host, group);

            FlFrame parsed = new FlFrame(leave.ToBytes());

            Assert.IsType<FlIpv6ExtHdrHopByHop>(parsed.Ipv6.Ipv6.ExtHdrs.Single());
            Assert.True(lore.Ipv6.HasRouterAlert(parsed, RouterAlert.Mld));
            Assert.True(lore.MldV1.IsLeave(parsed));
            Assert.True(lore.MldV1.HasGrp(parsed, group));
            Assert.True(lore.MldV1.HasValidChecksum(parsed));
        }

        // A neighbour solicitation from the ICMPv6 factory carries a checksum over the IPv6
        // pseudo-header; parsed back it is an ICMPv6 neighbour solicitation for the target.
        [Fact]
        public void NeighborSolicitationChecksumCoversThePseudoHeader()
        {
            Ipv6Address src = new Ipv6Address("FE80::1");
            Ipv6Address dst = new Ipv6Address("FF02::1:FF00:2");
            Ipv6Address target = new Ipv6Address("FE80::2");
            FlFrame frame = new FlFactoryIcmpV6().NeighborSolicitation(HostMac, new MacAddress("3333-FF00-0002"), src, dst, target);

            byte[] bytes = frame.ToBytes();
            // The ICMPv6 message starts after Ethernet (14) and IPv6 (40) headers; 24 bytes long.
            byte[] pseudo = src.ToArray().Concat(dst.ToArray())
                .Concat(new byte[] { 0, 0, 0, 24, 0, 0, 0, 58 })
                .Concat(bytes.Skip(54).Take(24)).ToArray();
            Assert.Equal(0, IPV4HeaderCheckSum.CalculateIpV4HeaderChecksum(pseudo));

            FlFrame parsed = new FlFrame(bytes);
            Assert.Equal(target, parsed.Ipv6.IcmpV6.IcmpV6.NeighborSolicitation.TargetAddress);
            Assert.Equal(24, parsed.Ipv6.Ipv6.Header.PayloadLength);
        }

        // An echo request with more than 255 data bytes keeps all of them when parsed back, and its
        // checksum covers the pseudo-header with ICMPv6's next-header value.
        [Fact]
        public void LongIcmpV6EchoKeepsItsDataAndChecksumCoversThePseudoHeader()
        {
            Ipv6Address src = new Ipv6Address("FE80::1");
            Ipv6Address dst = new Ipv6Address("FE80::2");
            FlFrame frame = new FlFactoryIcmpV6().EchoRequest(HostMac, ServerMac, src, dst, 7, 1);
            frame.Ipv6.IcmpV6.IcmpV6.EchoRequest.MessageData = Enumerable.Repeat((byte)0x5A, 300).ToList();
            frame.Ipv6.FillDynamicFields();

            byte[] bytes = frame.ToBytes();
            byte[] pseudo = src.ToArray().Concat(dst.ToArray())
                .Concat(new byte[] { 0, 0, 0x01, 0x34, 0, 0, 0, 58 })
                .Concat(bytes.Skip(54).Take(308)).ToArray();
            Assert.Equal(0, IPV4HeaderCheckSum.CalculateIpV4HeaderChecksum(pseudo));
            Assert.Equal(300, new FlFrame(bytes).Ipv6.IcmpV6.IcmpV6.EchoRequest.MessageData.Count);
        }

        // A router advertisement from the ICMPv6 factory carries the prefix it is given, for
        // clients to autoconfigure from.
        [Fact]
        public void RouterAdvertisementCarriesThePrefixForAutoconfiguration()
        {
            Ipv6Address prefix = new Ipv6Address("2001:DB8:1::");
            FlFrame frame = new FlFactoryIcmpV6().RouterAdvertisement(ServerMac, new Ipv6Address("FE80::1"), HostMac, new Ipv6Address("FE80::2"), prefix);

            FlFrame parsed = new FlFrame(frame.ToBytes());
            FlIcmpV6NdPrefixInfoOption option = parsed.Ipv6.IcmpV6.IcmpV6.RouterAdvertisement.Options.OfType<FlIcmpV6NdPrefixInfoOption>().Single();
            Assert.Equal(prefix, option.Prefix);
            Assert.Equal(64, option.PrefixLength);
            Assert.Equal(FlIcmpV6OnOff.On, option.AutonomousConfigFlag);
        }

        // MLDv1 (from the factory) and MLDv2 (filled by the frame) checksums cover the IPv6
        // pseudo-header, as for any ICMPv6 message.
        [Fact]
        public void MldChecksumsCoverThePseudoHeader()
        {
            Ipv6Address src = new Ipv6Address("FE80::1");
            Ipv6Address group = new Ipv6Address("FF0E::1:2");
            byte[] join = new FlFactoryMldV1().Join(new FlUtilSourceIpv6(HostMac, src), group).ToBytes();
            FlFrame query = new FlFrame();
            query.Eth.Type = EthTypes.Ipv6;
            query.Ipv6 = new FlFrameIpv6(new FlLayerIpv6());
            query.Ipv6.Ipv6.Header.Source = src;
            query.Ipv6.Ipv6.Header.Destination = Ipv6Address.Factory.AllHosts;
            query.Ipv6.Ipv6.Header.NextType = IpProtocol.IcmpV6;
            query.Ipv6.MldV2 = new FlFrameMldV2();
            query.FillDynamicFields();

            // The 24-byte MLDv1 report follows Ethernet (14), IPv6 (40) and hop-by-hop (8) headers;
            // the 28-byte MLDv2 query follows Ethernet and IPv6.
            byte[] pseudo = src.ToArray().Concat(group.ToArray())
                .Concat(new byte[] { 0, 0, 0, 24, 0, 0, 0, 58 })
                .Concat(join.Skip(62).Take(24)).ToArray();
            Assert.Equal(0, IPV4HeaderCheckSum.CalculateIpV4HeaderChecksum(pseudo));
            Assert.True(lore.MldV1.HasValidChecksum(new FlFrame(join)));
            pseudo = src.ToArray().Concat(Ipv6Address.Factory.AllHosts.ToArray())
                .Concat(new byte[] { 0, 0, 0, 28, 0, 0, 0, 58 })
                .Concat(query.ToBytes().Skip(54).Take(28)).ToArray();
            Assert.Equal(0, IPV4HeaderCheckSum.CalculateIpV4HeaderChecksum(pseudo));
        }

        // A type 0 routing header with one segment left: the type is read from its own byte and
        // the address follows the reserved word.
        [Fact]
        public void RoutingHeaderWithSegmentsLeftUnpacks()
        {
            byte[] bytes = Bytes("333300000001 001122334455 86DD"
                + "60000000 0018 2B 40 FE800000000000000000000000000001 FF020000000000000000000000000001"
                + "3B 02 00 01 00000000 20010DB8000000000000000000000002");

            FlFrame parsed = new FlFrame(bytes);

            FlIpv6ExtHdrRoutingHeader routing = Assert.IsType<FlIpv6ExtHdrRoutingHeader>(parsed.Ipv6.Ipv6.ExtHdrs.Single());
            FlIpv6ExtHdrRoutingHeaderType0 type0 = Assert.IsType<FlIpv6ExtHdrRoutingHeaderType0>(routing.Data);
            Assert.Equal(1, type0.SegmentsLeft);
            Assert.Equal(new Ipv6Address("2001:db8::2"), type0.Addresses.Single());
        }

        // PPPoE discovery offer: the tags come back with their types and the payload length.
        [Fact]
        public void PppoeOfferCarriesServiceAndConcentratorNames()
        {
            FlFrame offer = new FlFactoryPppoeDiscovery().Offer(ServerMac, HostMac, "internet", "ac1");

            FlFrame parsed = new FlFrame(offer.ToBytes());

            FlLayerPppoeDiscovery pppoe = parsed.PppoeDiscovery.Pppoe;
            Assert.Equal(FlPppoeCode.Pado, pppoe.Code);
            Assert.Equal(4 + 8 + 4 + 3, pppoe.Length);
            Assert.Equal("internet", ((FlPppoeTagServiceName)pppoe.Tags[0]).Name);
            Assert.Equal(FlPppoeTagType.AccessConcentratorName, pppoe.Tags[1].Type);
        }

        // The property grid shows a frame as its layers plus the trailer.
        [Fact]
        public void PropertyGridShowsTheLayersOfAFrame()
        {
            FlFrame frame = new FlFactoryArp().ArpRequest(HostMac, new IpAddress("10.0.0.1"), new IpAddress("10.0.0.2"));

            var names = System.ComponentModel.TypeDescriptor.GetProperties(frame)
                .Cast<System.ComponentModel.PropertyDescriptor>().Select(p => p.Name);

            Assert.Equal(new[] { "Eth", "Arp", "Trailer" }, names);
        }

        // A frame cut inside the IPv4 payload: the IPv4 header parses, the UDP layer cannot be read,
        // so the bytes after the IP header stay in the trailer and no UDP layer is made.
        [Fact]
        public void TruncatedUdpPayloadIsLeftInTheTrailer()
        {
            FlFrame frame = new FlFactoryDhcpV4().Discovery(HostMac, 1);
            byte[] cut = frame.ToBytes().Take(14 + 20 + 5).ToArray();

            FlFrame parsed = new FlFrame(cut);

            Assert.NotNull(parsed.Ipv4);
            Assert.Null(parsed.Ipv4.Udp);
            Assert.Equal(5, parsed.Trailer.Count);
        }

        // A DHCPv6 reply carrying a DNS-servers option (23): the option is skipped by its length,
        // as unsupported ones are, and the parse ends with the options it knows.
        [Fact]
        public void DhcpV6ReplyWithDnsServersOptionUnpacks()
        {
            FlFrame reply = new FlFactoryDhcpV6().BasicReply(HostMac, ServerMac,
                new Ipv6Address("fe80::211:22ff:fe33:4455"), new Ipv6Address("fe80::2aa:bbff:fecc:ddee"), 0x123456, 1, 2);
            byte[] dns = Bytes("0017 0010 20010DB8000000000000000000000053");
            byte[] bytes = reply.ToBytes().Concat(dns).ToArray();
            bytes[14 + 5] += (byte)dns.Length;      // IPv6 payload length
            bytes[14 + 40 + 5] += (byte)dns.Length; // UDP length

            var parse = System.Threading.Tasks.Task.Run(() => new FlFrame(bytes));

            Assert.True(parse.Wait(5000), "unpacking did not finish");
            Assert.Equal(2, parse.Result.Ipv6.Udp.DhcpV6.DhcpV6.Options.Count);
        }

        // A DHCPv6 message and a relay message whose last option carries no data keep that option.
        [Fact]
        public void DhcpV6TrailingOptionWithoutDataIsParsed()
        {
            FlFactoryDhcpV6 factory = new FlFactoryDhcpV6();
            Ipv6Address client = new Ipv6Address("fe80::211:22ff:fe33:4455");
            FlFrame reply = factory.BasicReply(HostMac, ServerMac, client, new Ipv6Address("fe80::2aa:bbff:fecc:ddee"), 0x123456, 1, 2);
            reply.Ipv6.Udp.DhcpV6.DhcpV6.AddOption(new FlDhcpV6RapidCommitOption());
            FlFrame relay = factory.RelayForwardSolicitFromRelay(HostMac, client, ServerMac, new Ipv6Address("2001:db8::1"), 1, 2, 3, null);
            relay.Ipv6.Udp.DhcpV6RelayAgent.DhcpV6RelayAgent.AddOption(new FlDhcpV6RapidCommitOption());
            reply.Ipv6.FillDynamicFields();
            relay.Ipv6.FillDynamicFields();

            FlLayerDhcpV6 parsed = new FlFrame(reply.ToBytes()).Ipv6.Udp.DhcpV6.DhcpV6;
            FlLayerDhcpV6RelayAgent parsedRelay = new FlFrame(relay.ToBytes()).Ipv6.Udp.DhcpV6RelayAgent.DhcpV6RelayAgent;

            Assert.Equal(0x123456u, parsed.TransactionId);
            Assert.IsType<FlDhcpV6RapidCommitOption>(parsed.Options.Last());
            Assert.IsType<FlDhcpV6RapidCommitOption>(parsedRelay.Options.Last());
        }

        // Multicast frames go to the Ethernet address of their IPv6 group.
        [Fact]
        public void MulticastFramesUseTheMacOfTheirIpv6Group()
        {
            Ipv6Address group = new Ipv6Address("FF0E::1:2");
            FlFrame join = new FlFactoryMldV1().Join(new FlUtilSourceIpv6(HostMac, new Ipv6Address("FE80::1")), group);
            FlFrame relay = new FlFactoryDhcpV6().RelayForwardSolicitFromRelay(HostMac, new Ipv6Address("fe80::1"), ServerMac, new Ipv6Address("2001:db8::1"), 1, 2, 3, null);
            FlFrame dad = new FlFactoryIcmpV6().NeighborSolicitationDaD(HostMac, new Ipv6Address("FF02::1:FF00:2"), new Ipv6Address("FE80::2"));

            Assert.Equal(group, join.Ipv6.Ipv6.Header.Destination);
            Assert.Equal(new MacAddress("3333-0001-0002"), join.Eth.Dest);
            Assert.Equal(new MacAddress("3333-0001-0003"), relay.Eth.Dest);
            Assert.Equal(new MacAddress("3333-FF00-0002"), dad.Eth.Dest);
        }

        // Padding counts a trailer the frame already holds once, so the frame reaches 60 bytes.
        [Fact]
        public void PaddingOfAFrameWithATrailerReachesTheMinimum()
        {
            FlFrame frame = new FlFactoryArp().ArpRequest(HostMac, new IpAddress("10.0.0.1"), new IpAddress("10.0.0.2"));
            frame.Trailer = new ByteString();
            frame.Trailer.AddRange(new byte[] { 1, 2 });

            frame.FixPadding();

            Assert.Equal(60, frame.ToBytes().Length);
        }
    }
}
