/*
 * Builds complete Ethernet, IPv6, UDP and DHCPv6 frames for the messages of client, server and
 * relay exchanges. Every public method calls Common for the outer headers and adjusts the hop
 * limit where needed. It then fills a DHCPv6 or relay layer with identifier options from getDuid
 * and, in most methods, an IA option from getIaOption, attaches that layer to the UDP frame and
 * calls FillDynamicFields last. IaType decides whether IA options hold addresses or prefixes.
 * Setting PreferredLifetime recomputes DefaultT1 and DefaultT2, which feed later IA options. Relay
 * methods wrap the message in relay message options, two levels deep for the TwoRelays variants.
 */
using System;
using System.Linq;
using Utilities;

namespace FrameLib
{
    public class FlFactoryDhcpV6
    {
        /// <summary>
        /// Ethernet multicast MAC formed from 33-33 plus the low 32 bits of FF02::1:2, matching
        /// AllAgentsServers. It is the destination MAC of every client-originated message built
        /// here. Each read builds a new object.
        /// </summary>
        MacAddress NeighborDiscMac
        {
            get
            {
                return new MacAddress("3333-0001-0002");
            }
        }
        /// <summary>
        /// Link-scoped multicast group for DHCPv6 relay agents and servers, used as the destination
        /// IP of every client-originated message here.
        /// </summary>
        Ipv6Address AllAgentsServers
        {
            get
            {
                return new Ipv6Address("FF02::1:2");
            }
        }
        /// <summary>
        /// Site-scoped multicast group for DHCPv6 servers. The relay-forward methods send to it,
        /// paired with MAC 3333-0001-0003, which carries its low 32 bits.
        /// </summary>
        Ipv6Address AllServers
        {
            get
            {
                return new Ipv6Address("FF05::1:3");
            }
        }
        /// <summary>
        /// Backing field for PreferredLifetime. It is written only through that setter, so T1 and
        /// T2 are recomputed whenever it changes.
        /// </summary>
        uint preferredLifetime;
        /// <summary>
        /// Renewal time placed in IA options. PreferredLifetime's setter overwrites it, so a custom
        /// value must be assigned after PreferredLifetime or it is lost.
        /// </summary>
        public uint DefaultT1 { get; set; }
        public uint DefaultT2 { get; set; }
        /// <summary>
        /// The defaults are set first because PreferredLifetime and ValidLifetime are copied from
        /// them. Assigning PreferredLifetime = 43200 (12 hours in seconds) also derives T1 = 21600
        /// and T2 = 34560. ValidLifetime starts at 86400 (24 hours).
        /// </summary>
        public FlFactoryDhcpV6()
        {
            DefaultPreferredLifetime = 43200;
            DefaultValidLifetime = 86400;

            PreferredLifetime = DefaultPreferredLifetime;
            ValidLifetime = DefaultValidLifetime;

            IaType = FlFactoryDhcpV6IaType.Address;
        }
        /// <summary>
        /// Read by getIaOption. Address, the constructor's choice, gives IA_NA options with address
        /// suboptions. Prefix gives IA_PD options with prefix suboptions. Any other value makes
        /// getIaOption return null.
        /// </summary>
        public FlFactoryDhcpV6IaType IaType { get; set; }
        /// <summary>
        /// Private setters, and nothing here changes these after construction, so they keep the
        /// constructor's values while PreferredLifetime and ValidLifetime may change.
        /// </summary>
        public uint DefaultPreferredLifetime { get; private set; }
        public uint DefaultValidLifetime { get; private set; }
        public uint PreferredLifetime 
        {
            get
            {
                return preferredLifetime;
            }
            // T1 and T2 are derived as 50% and 80% of the new value, truncated by the uint cast.
            // For example, 43200 gives 21600 and 34560, and 5 gives 2 (from 2.5) and 4.
            set
            {
                preferredLifetime = value;
                DefaultT1 = (uint)(preferredLifetime * 0.5);
                DefaultT2 = (uint)(preferredLifetime * 0.8);
            }
        }
        /// <summary>
        /// Valid lifetime written into each IA suboption that gets configured lifetimes. Unlike
        /// PreferredLifetime, setting it touches nothing else.
        /// </summary>
        public uint ValidLifetime { get; set; }

        /// <summary>
        /// assumption: client ip is link local, dest is hardcoded
        /// </summary>
        public FlFrame Solicit(MacAddress clientMac, Ipv6Address clientIp, byte addrCount, UInt32 txId, UInt32 iaId, UInt32 timeStamp)
        {
            // The client sends from its own MAC and IP to the relay and server multicast group,
            // client port to server port.
            FlFrame ret = Common(clientMac, NeighborDiscMac, clientIp, AllAgentsServers, FlUdpPorts.Dhcpv6Client, FlUdpPorts.Dhcpv6Server);
            // Common sets 255; this message lowers it to 1 so the packet is not forwarded off the
            // local link.
            ret.Ipv6.Ipv6.Header.HopLimit = 1;

            FlLayerDhcpV6 dhcpLayer = new FlLayerDhcpV6(FlDhcpV6MessageTypes.Solicit, txId);

            // Elapsed time of 0. Solicit is the only message in this class that carries this
            // option.
            FlDhcpV6ElapsedTimeOption elapsed = new FlDhcpV6ElapsedTimeOption(0);
            dhcpLayer.AddOption(elapsed);

            // getDuid yields a link-layer DUID when timeStamp is 0, otherwise a
            // link-layer-plus-time DUID with that timestamp.
            FlDhcpV6ClientIdOption cid = new FlDhcpV6ClientIdOption(getDuid(timeStamp, clientMac));
            dhcpLayer.AddOption(cid);

            // The array holds addrCount default elements, so the IA gets that many suboptions with
            // T1, T2 and both lifetimes at 0. An addrCount of 0 gives an IA with no suboptions.
            dhcpLayer.AddOption(getIaOption(iaId, 0, 0, 0, 0, 0, null, new Ipv6Address[addrCount]));

            ret.Ipv6.Udp.DhcpV6 = new FlFrameDhcpV6(dhcpLayer);
            // Called only after the DHCPv6 layer is attached, so it runs on the complete frame.
            // Every method here keeps this order.
            ret.Ipv6.FillDynamicFields();
            return ret;
        }
        /// <summary>
        /// Assumtion: request to all agents and server, advertisement to link-local client, server ip is link local
        /// </summary>
        public FlFrame Advertise(MacAddress clientMac, MacAddress serverMac, Ipv6Address clientIp, Ipv6Address[] newClientIps, Ipv6Address serverIp, UInt32 txId, UInt32 iaId, byte prefixLength, UInt32 clientTimeStamp, UInt32 serverTimeStamp)
        {
            // Runs the reverse way from the client messages: server MAC and IP to the client's MAC
            // and IP, server port to client port, hop limit left at 255.
            FlFrame ret = Common(serverMac, clientMac, serverIp, clientIp, FlUdpPorts.Dhcpv6Server, FlUdpPorts.Dhcpv6Client);

            FlLayerDhcpV6 dhcpLayer = new FlLayerDhcpV6(FlDhcpV6MessageTypes.Advertise, txId);

            FlDhcpV6ServerIdOption serverLayer = new FlDhcpV6ServerIdOption(getDuid(serverTimeStamp, serverMac));
            dhcpLayer.AddOption(serverLayer);

            FlDhcpV6ClientIdOption clientLayer = new FlDhcpV6ClientIdOption(getDuid(clientTimeStamp, clientMac));
            dhcpLayer.AddOption(clientLayer);

            // The offered addresses carry the factory's current T1, T2 and lifetimes. prefixLength
            // only matters when IaType is Prefix.
            dhcpLayer.AddOption(getIaOption(iaId, DefaultT1, DefaultT2, PreferredLifetime, ValidLifetime, prefixLength, null, newClientIps));

            ret.Ipv6.Udp.DhcpV6 = new FlFrameDhcpV6(dhcpLayer);
            ret.Ipv6.FillDynamicFields();
            return ret;
        }
        /// <summary>
        /// assumption: request to all agents and server, reply to link-local client, server ip is link local
        /// </summary>
        public FlFrame Request(MacAddress clientMac, MacAddress serverMac, Ipv6Address clientIp, Ipv6Address[] newClientIps, Ipv6Address serverIp, UInt32 txId, UInt32 iaId, byte prefixLength, UInt32 clientTimeStamp, UInt32 serverTimeStamp)
        {
            // Addressed like Solicit, but the hop limit stays at Common's 255.
            FlFrame ret = Common(clientMac, NeighborDiscMac, clientIp, AllAgentsServers, FlUdpPorts.Dhcpv6Client, FlUdpPorts.Dhcpv6Server);

            FlLayerDhcpV6 dhcpLayer = new FlLayerDhcpV6(FlDhcpV6MessageTypes.Request, txId);

            // The server DUID is rebuilt from serverMac and serverTimeStamp, so passing the same
            // pair as to Advertise gives the same kind of DUID for the same MAC.
            FlDhcpV6ServerIdOption serverLayer = new FlDhcpV6ServerIdOption(getDuid(serverTimeStamp, serverMac));
            dhcpLayer.AddOption(serverLayer);

            FlDhcpV6ClientIdOption clientLayer = new FlDhcpV6ClientIdOption(getDuid(clientTimeStamp, clientMac));
            dhcpLayer.AddOption(clientLayer);

            dhcpLayer.AddOption(getIaOption(iaId, DefaultT1, DefaultT2, PreferredLifetime, ValidLifetime, prefixLength, null, newClientIps));

            ret.Ipv6.Udp.DhcpV6 = new FlFrameDhcpV6(dhcpLayer);
            ret.Ipv6.FillDynamicFields();
            return ret;
        }
        /// <summary>
        /// assumption: reply to link-local client, server ip is link local
        /// </summary>
        public FlFrame BasicReply(MacAddress clientMac, MacAddress serverMac, Ipv6Address clientIp, Ipv6Address serverIp, UInt32 txId, UInt32 clientTimeStamp, UInt32 serverTimeStamp)
        {
            // A Reply with only server and client identifiers: no IA and no status option.
            FlFrame ret = Common(serverMac, clientMac, serverIp, clientIp, FlUdpPorts.Dhcpv6Server, FlUdpPorts.Dhcpv6Client);

            FlLayerDhcpV6 dhcpLayer = new FlLayerDhcpV6(FlDhcpV6MessageTypes.Reply, txId);

            FlDhcpV6ServerIdOption serverLayer = new FlDhcpV6ServerIdOption(getDuid(serverTimeStamp, serverMac));
            dhcpLayer.AddOption(serverLayer);

            FlDhcpV6ClientIdOption clientLayer = new FlDhcpV6ClientIdOption(getDuid(clientTimeStamp, clientMac));
            dhcpLayer.AddOption(clientLayer);

            ret.Ipv6.Udp.DhcpV6 = new FlFrameDhcpV6(dhcpLayer);
            ret.Ipv6.FillDynamicFields();
            return ret;
        }

        /// <summary>
        /// assumption: request to all agents and server, reply to link-local client, server ip is link local
        /// </summary>
        public FlFrame ReplyToRequest(MacAddress clientMac, MacAddress serverMac, Ipv6Address clientIp, Ipv6Address[] newClientIps, Ipv6Address serverIp, UInt32 txId, UInt32 iaId, byte prefixLength, UInt32 clientTimeStamp, UInt32 serverTimeStamp)
        {
            FlFrame ret = Common(serverMac, clientMac, serverIp, clientIp, FlUdpPorts.Dhcpv6Server, FlUdpPorts.Dhcpv6Client);

            FlLayerDhcpV6 dhcpLayer = new FlLayerDhcpV6(FlDhcpV6MessageTypes.Reply, txId);

            FlDhcpV6ServerIdOption serverLayer = new FlDhcpV6ServerIdOption(getDuid(serverTimeStamp, serverMac));
            dhcpLayer.AddOption(serverLayer);

            FlDhcpV6ClientIdOption clientLayer = new FlDhcpV6ClientIdOption(getDuid(clientTimeStamp, clientMac));
            dhcpLayer.AddOption(clientLayer);

            // One status instance (Success, with text) is shared: getIaOption nests it in every IA
            // suboption, and it is also appended at message level.
            FlDhcpV6StatusCodeOption statusOption = new FlDhcpV6StatusCodeOption(FlDhcpV6StatusCodes.Success, "Your IPv6 Address");
            dhcpLayer.AddOption(getIaOption(iaId, DefaultT1, DefaultT2, PreferredLifetime, ValidLifetime,prefixLength, statusOption, newClientIps));

            // Added after the IA option, so the message-level status follows the IA in option
            // order.
            dhcpLayer.AddOption(statusOption);

            ret.Ipv6.Udp.DhcpV6 = new FlFrameDhcpV6(dhcpLayer);
            ret.Ipv6.FillDynamicFields();
            return ret;
        }
        /// <summary>
        /// assumption: request to all agents and server, client ip is link local, ip is known
        /// </summary>
        public FlFrame Release(MacAddress clientMac, MacAddress serverMac, Ipv6Address clientIp, Ipv6Address[] clientIps, Ipv6Address serverIp, UInt32 txId, UInt32 iaId, byte prefixLength, UInt32 clientTimeStamp, UInt32 serverTimeStamp)
        {
            // Sent by the client to the multicast group like Request. clientIps lists the
            // addresses being released, still carrying the configured lifetimes.
            FlFrame ret = Common(clientMac, NeighborDiscMac, clientIp, AllAgentsServers, FlUdpPorts.Dhcpv6Client, FlUdpPorts.Dhcpv6Server);

            FlLayerDhcpV6 dhcpLayer = new FlLayerDhcpV6(FlDhcpV6MessageTypes.Release, txId);

            FlDhcpV6ServerIdOption serverLayer = new FlDhcpV6ServerIdOption(getDuid(serverTimeStamp, serverMac));
            dhcpLayer.AddOption(serverLayer);

            FlDhcpV6ClientIdOption clientLayer = new FlDhcpV6ClientIdOption(getDuid(clientTimeStamp, clientMac));
            dhcpLayer.AddOption(clientLayer);

            dhcpLayer.AddOption(getIaOption(iaId, DefaultT1, DefaultT2, PreferredLifetime, ValidLifetime, prefixLength, null, clientIps));

            ret.Ipv6.Udp.DhcpV6 = new FlFrameDhcpV6(dhcpLayer);
            ret.Ipv6.FillDynamicFields();
            return ret;
        }
        /// <summary>
        /// assumption: reply to link-local client, server has unspecified IP
        /// </summary>
        public FlFrame ReplyToRelease(MacAddress clientMac, MacAddress serverMac, Ipv6Address clientLLIp, Ipv6Address[] clientIps, Ipv6Address serverIp, UInt32 txId, UInt32 iaId, byte prefixLength, UInt32 clientTimeStamp, UInt32 serverTimeStamp)
        {
            // Sent to the client's link-local address clientLLIp; serverIp is used as the caller
            // gives it.
            FlFrame ret = Common(serverMac, clientMac, serverIp, clientLLIp, FlUdpPorts.Dhcpv6Server, FlUdpPorts.Dhcpv6Client);

            FlLayerDhcpV6 dhcpLayer = new FlLayerDhcpV6(FlDhcpV6MessageTypes.Reply, txId);

            FlDhcpV6ServerIdOption serverLayer = new FlDhcpV6ServerIdOption(getDuid(serverTimeStamp, serverMac));
            dhcpLayer.AddOption(serverLayer);

            FlDhcpV6ClientIdOption clientLayer = new FlDhcpV6ClientIdOption(getDuid(clientTimeStamp, clientMac));
            dhcpLayer.AddOption(clientLayer);

            // Here Success has no text, is added before the IA option, and is not nested in the IA
            // suboptions, unlike ReplyToRequest.
            FlDhcpV6StatusCodeOption statusOption = new FlDhcpV6StatusCodeOption(FlDhcpV6StatusCodes.Success);
            dhcpLayer.AddOption(statusOption);
            dhcpLayer.AddOption(getIaOption(iaId, DefaultT1, DefaultT2, PreferredLifetime, ValidLifetime, prefixLength, null, clientIps));

            ret.Ipv6.Udp.DhcpV6 = new FlFrameDhcpV6(dhcpLayer);
            ret.Ipv6.FillDynamicFields();
            return ret;
        }
        /// <summary>
        /// assumption: request to all agents and server, client ip is link local, ip is known, dest mac is hardcoded
        /// </summary>
        public FlFrame Renew(MacAddress clientMac, MacAddress serverMac, Ipv6Address clientIp, Ipv6Address[] clientIps, Ipv6Address serverIp, UInt32 txId, UInt32 iaId, byte prefixLength, UInt32 clientTimeStamp, UInt32 serverTimeStamp)
        {
            // Same addressing and option set as Release; only the message type differs.
            FlFrame ret = Common(clientMac, NeighborDiscMac, clientIp, AllAgentsServers, FlUdpPorts.Dhcpv6Client, FlUdpPorts.Dhcpv6Server);

            FlLayerDhcpV6 dhcpLayer = new FlLayerDhcpV6(FlDhcpV6MessageTypes.Renew, txId);

            FlDhcpV6ServerIdOption serverLayer = new FlDhcpV6ServerIdOption(getDuid(serverTimeStamp, serverMac));
            dhcpLayer.AddOption(serverLayer);

            FlDhcpV6ClientIdOption clientLayer = new FlDhcpV6ClientIdOption(getDuid(clientTimeStamp, clientMac));
            dhcpLayer.AddOption(clientLayer);

            dhcpLayer.AddOption(getIaOption(iaId, DefaultT1, DefaultT2, PreferredLifetime, ValidLifetime, prefixLength, null, clientIps));

            ret.Ipv6.Udp.DhcpV6 = new FlFrameDhcpV6(dhcpLayer);
            ret.Ipv6.FillDynamicFields();
            return ret;
        }
        /// <summary>
        /// assumption: multicast to all agents, client ip link local, ip known
        /// </summary>
        public FlFrame Rebind(MacAddress clientMac, Ipv6Address clientIp, Ipv6Address[] clientIps, UInt32 txId, UInt32 iaId, byte prefixLength, UInt32 clientTimeStamp)
        {
            // Like Confirm, this uses hop limit 1 and carries no server identifier, which is why
            // it takes no serverMac or serverTimeStamp.
            FlFrame ret = Common(clientMac, NeighborDiscMac, clientIp, AllAgentsServers, FlUdpPorts.Dhcpv6Client, FlUdpPorts.Dhcpv6Server);
            ret.Ipv6.Ipv6.Header.HopLimit = 1;

            FlLayerDhcpV6 dhcpLayer = new FlLayerDhcpV6(FlDhcpV6MessageTypes.Rebind, txId);

            FlDhcpV6ClientIdOption clientLayer = new FlDhcpV6ClientIdOption(getDuid(clientTimeStamp, clientMac));
            dhcpLayer.AddOption(clientLayer);

            dhcpLayer.AddOption(getIaOption(iaId, DefaultT1, DefaultT2, PreferredLifetime, ValidLifetime, prefixLength, null, clientIps));

            ret.Ipv6.Udp.DhcpV6 = new FlFrameDhcpV6(dhcpLayer);
            ret.Ipv6.FillDynamicFields();
            return ret;
        }
        /// <summary>
        /// assumption: multicast to all agents
        /// </summary>
        public FlFrame Confirm(MacAddress clientMac, Ipv6Address clientIp, Ipv6Address[] clientIps, UInt32 txId, UInt32 iaId, byte prefixLength, UInt32 clientTimeStamp)
        {
            // Addressed as in Rebind. The IA below uses 0 for T1, T2 and both lifetimes, so only
            // the addresses and prefixLength vary.
            FlFrame ret = Common(clientMac, NeighborDiscMac, clientIp, AllAgentsServers, FlUdpPorts.Dhcpv6Client, FlUdpPorts.Dhcpv6Server);
            ret.Ipv6.Ipv6.Header.HopLimit = 1;

            FlLayerDhcpV6 dhcpLayer = new FlLayerDhcpV6(FlDhcpV6MessageTypes.Confirm, txId);

            FlDhcpV6ClientIdOption clientLayer = new FlDhcpV6ClientIdOption(getDuid(clientTimeStamp, clientMac));
            dhcpLayer.AddOption(clientLayer);

            dhcpLayer.AddOption(getIaOption(iaId, 0, 0, 0, 0, prefixLength, null, clientIps));

            ret.Ipv6.Udp.DhcpV6 = new FlFrameDhcpV6(dhcpLayer);
            ret.Ipv6.FillDynamicFields();
            return ret;
        }
        /// <summary>
        /// assumption: reply to link-local client, server has link local ip
        /// </summary>
        public FlFrame ReplyToConfirm(MacAddress clientMac, MacAddress serverMac, Ipv6Address clientIp, Ipv6Address serverIp, UInt32 txId, UInt32 clientTimeStamp, UInt32 serverTimeStamp, FlDhcpV6StatusCodes statusCode)
        {
            // The caller's statusCode is the only result this Reply carries; no IA option is
            // added.
            FlFrame ret = Common(serverMac, clientMac, serverIp, clientIp, FlUdpPorts.Dhcpv6Server, FlUdpPorts.Dhcpv6Client);

            FlLayerDhcpV6 dhcpLayer = new FlLayerDhcpV6(FlDhcpV6MessageTypes.Reply, txId);

            FlDhcpV6ServerIdOption serverLayer = new FlDhcpV6ServerIdOption(getDuid(serverTimeStamp, serverMac));
            dhcpLayer.AddOption(serverLayer);

            FlDhcpV6ClientIdOption clientLayer = new FlDhcpV6ClientIdOption(getDuid(clientTimeStamp, clientMac));
            dhcpLayer.AddOption(clientLayer);

            FlDhcpV6StatusCodeOption statusOption = new FlDhcpV6StatusCodeOption(statusCode);
            dhcpLayer.AddOption(statusOption);

            ret.Ipv6.Udp.DhcpV6 = new FlFrameDhcpV6(dhcpLayer);
            ret.Ipv6.FillDynamicFields();
            return ret;
        }
        /// <summary>
        /// This message is hardcoded to multicast to all agents
        /// </summary>
        public FlFrame Decline(MacAddress clientMac, MacAddress serverMac, Ipv6Address clientLLIp, Ipv6Address[] clientIps, Ipv6Address serverIp, UInt32 txId, UInt32 iaId, byte prefixLength, UInt32 clientTimeStamp, UInt32 serverTimeStamp)
        {
            // Same addressing and options as Release, with the Decline type and hop limit 255.
            FlFrame ret = Common(clientMac, NeighborDiscMac, clientLLIp, AllAgentsServers, FlUdpPorts.Dhcpv6Client, FlUdpPorts.Dhcpv6Server);

            FlLayerDhcpV6 dhcpLayer = new FlLayerDhcpV6(FlDhcpV6MessageTypes.Decline, txId);

            FlDhcpV6ServerIdOption serverLayer = new FlDhcpV6ServerIdOption(getDuid(serverTimeStamp, serverMac));
            dhcpLayer.AddOption(serverLayer);

            FlDhcpV6ClientIdOption clientLayer = new FlDhcpV6ClientIdOption(getDuid(clientTimeStamp, clientMac));
            dhcpLayer.AddOption(clientLayer);

            dhcpLayer.AddOption(getIaOption(iaId, DefaultT1, DefaultT2, PreferredLifetime, ValidLifetime, prefixLength, null, clientIps));

            ret.Ipv6.Udp.DhcpV6 = new FlFrameDhcpV6(dhcpLayer);
            ret.Ipv6.FillDynamicFields();
            return ret;
        }

        /// <summary>
        /// assumption: event port, dest mac is discovery's src mac, dest ip is relay's ip, client ip is link-local, relay ip is from interface,
        ///     client id has link-layer addr
        /// </summary>
        public FlFrame RelayForwardSolicitFromRelay(MacAddress clientMac, Ipv6Address clientIp, MacAddress relayMac, Ipv6Address relayIp, UInt32 txId, UInt32 iaId, UInt32 timeStamp, FlDhcpV6InterfaceIdOption interfaceOpt)
        {
            // The relay sends from its MAC and IP to the all-servers group, whose MAC
            // 3333-0001-0003 matches AllServers. Both ends use the server port.
            FlFrame ret = Common(relayMac, new MacAddress("3333-0001-0003"), relayIp, AllServers, FlUdpPorts.Dhcpv6Server, FlUdpPorts.Dhcpv6Server);
            // Hop limit 32 instead of 1, so the site-scoped packet can be forwarded beyond the
            // link.
            ret.Ipv6.Ipv6.Header.HopLimit = 32;

            // Unlike Solicit(), the inner Solicit has no elapsed-time option. Its IA comes from an
            // empty array, so it has no suboptions.
            FlLayerDhcpV6 solicitLayer = new FlLayerDhcpV6(FlDhcpV6MessageTypes.Solicit, txId);

            FlDhcpV6ClientIdOption cid = new FlDhcpV6ClientIdOption(getDuid(timeStamp, clientMac));
            solicitLayer.AddOption(cid);

            solicitLayer.AddOption(getIaOption(iaId, 0, 0, 0, 0, 0, null, new Ipv6Address[0]));

            FlDhcpV6RelayMessageOption relayMsg = new FlDhcpV6RelayMessageOption(solicitLayer);
            // RelayForw header with 0 as its second argument and relayIp then clientIp as its two
            // addresses. The relay message option holding the Solicit is added before any
            // interface-id option.
            FlLayerDhcpV6RelayAgent relay = new FlLayerDhcpV6RelayAgent(FlDhcpV6MessageTypes.RelayForw, 0, relayIp, clientIp);
            relay.AddOption(relayMsg);
            // The interface-id option is optional; null leaves only the relay message option.
            if (interfaceOpt != null)
            {
                relay.AddOption(interfaceOpt);
            }

            // The relay layer, not a plain DHCPv6 layer, is attached to the UDP frame.
            ret.Ipv6.Udp.DhcpV6RelayAgent = new FlFrameDhcpV6Relay(relay);
            ret.Ipv6.FillDynamicFields();
            return ret;
        }
        /// <summary>
        /// assumption: event port, dest relay must be multicast server; client ip is link-local, relay ip is from interface,
        ///     client id has link-layer addr
        /// </summary>
        public FlFrame RelayForwardRequestFromRelay(MacAddress clientMac, MacAddress serverMac, MacAddress relayMac, Ipv6Address clientIp, Ipv6Address relayIp, Ipv6Address newClientIp, uint clientTimeStamp, uint serverTimeStamp, uint txId, uint iaId, FlDhcpV6InterfaceIdOption interfaceOpt)
        {
            // Addressed exactly like RelayForwardSolicitFromRelay, including hop limit 32.
            FlFrame ret = Common(relayMac, new MacAddress("3333-0001-0003"), relayIp, AllServers, FlUdpPorts.Dhcpv6Server, FlUdpPorts.Dhcpv6Server);
            ret.Ipv6.Ipv6.Header.HopLimit = 32;

            FlLayerDhcpV6 requestLayer = new FlLayerDhcpV6(FlDhcpV6MessageTypes.Request, txId);

            FlDhcpV6ServerIdOption serverLayer = new FlDhcpV6ServerIdOption(getDuid(serverTimeStamp, serverMac));
            requestLayer.AddOption(serverLayer);

            FlDhcpV6ClientIdOption clientLayer = new FlDhcpV6ClientIdOption(getDuid(clientTimeStamp, clientMac));
            requestLayer.AddOption(clientLayer);

            // The single newClientIp becomes a one-element params array, so the IA holds exactly
            // one suboption, with prefix length 0.
            requestLayer.AddOption(getIaOption(iaId, DefaultT1, DefaultT2, PreferredLifetime, ValidLifetime, 0, null, newClientIp));

            FlDhcpV6RelayMessageOption relayMsg = new FlDhcpV6RelayMessageOption(requestLayer);
            FlLayerDhcpV6RelayAgent relay = new FlLayerDhcpV6RelayAgent(FlDhcpV6MessageTypes.RelayForw, 0, relayIp, clientIp);
            relay.AddOption(relayMsg);
            if (interfaceOpt != null)
            {
                relay.AddOption(interfaceOpt);
            }

            ret.Ipv6.Udp.DhcpV6RelayAgent = new FlFrameDhcpV6Relay(relay);
            ret.Ipv6.FillDynamicFields();
            return ret;
        }

        /// <summary>
        /// Server ip is always link local, relay ip uses interface, ccp server id has link-layer address
        /// </summary>
        public FlFrame RelayReplyAdvertise(MacAddress clientMac, MacAddress serverMac, Ipv6Address clientIp, Ipv6Address newClientIp, Ipv6Address serverIp, uint clientTimeStamp,
            uint serverTimeStamp, uint txId, uint iaId, FlDhcpV6InterfaceIdOption ifidOpt)
        {
            // The server sends directly to clientMac and clientIp, with the server port at both
            // ends and hop limit 255.
            FlFrame ret = Common(serverMac, clientMac, serverIp, clientIp, FlUdpPorts.Dhcpv6Server, FlUdpPorts.Dhcpv6Server);

            FlLayerDhcpV6 advertiseLayer = new FlLayerDhcpV6(FlDhcpV6MessageTypes.Advertise, txId);

            FlDhcpV6ServerIdOption serverLayer = new FlDhcpV6ServerIdOption(getDuid(serverTimeStamp, serverMac));
            advertiseLayer.AddOption(serverLayer);

            FlDhcpV6ClientIdOption clientLayer = new FlDhcpV6ClientIdOption(getDuid(clientTimeStamp, clientMac));
            advertiseLayer.AddOption(clientLayer);

            advertiseLayer.AddOption(getIaOption(iaId, DefaultT1, DefaultT2, PreferredLifetime, ValidLifetime, 0, null, newClientIp));

            FlDhcpV6RelayMessageOption relayMsg = new FlDhcpV6RelayMessageOption(advertiseLayer);
            // The RelayRepl header uses the unspecified address as its first address where
            // relay-forward used relayIp, and clientIp as its second.
            FlLayerDhcpV6RelayAgent relay = new FlLayerDhcpV6RelayAgent(FlDhcpV6MessageTypes.RelayRepl, 0, Ipv6Address.Factory.Unspecified, clientIp);
            relay.AddOption(relayMsg);
            if (ifidOpt != null)
            {
                relay.AddOption(ifidOpt);
            }

            ret.Ipv6.Udp.DhcpV6RelayAgent = new FlFrameDhcpV6Relay(relay);
            ret.Ipv6.FillDynamicFields();
            return ret;
        }
        /// <summary>
        /// Server ip is always link local, relayAip uses interface, ccp server id has link-layer address
        /// </summary>
        public FlFrame RelayReplyAdvertiseTwoRelays(MacAddress clientMac, MacAddress serverMac, MacAddress destRelayMac, Ipv6Address clientIp, Ipv6Address serverIp, Ipv6Address destRelayIp, Ipv6Address newClientIp, uint clientTimeStamp,
    uint serverTimeStamp, uint txId, uint iaId, FlDhcpV6InterfaceIdOption ifidOptA, FlDhcpV6InterfaceIdOption ifidOptB)
        {
            // With two relays, the frame goes to the relay nearest the server, destRelayMac and
            // destRelayIp, not to the client.
            FlFrame ret = Common(serverMac, destRelayMac, serverIp, destRelayIp, FlUdpPorts.Dhcpv6Server, FlUdpPorts.Dhcpv6Server);

            FlLayerDhcpV6 advertiseLayer = new FlLayerDhcpV6(FlDhcpV6MessageTypes.Advertise, txId);

            FlDhcpV6ServerIdOption serverLayer = new FlDhcpV6ServerIdOption(getDuid(serverTimeStamp, serverMac));
            advertiseLayer.AddOption(serverLayer);

            FlDhcpV6ClientIdOption clientLayer = new FlDhcpV6ClientIdOption(getDuid(clientTimeStamp, clientMac));
            advertiseLayer.AddOption(clientLayer);

            advertiseLayer.AddOption(getIaOption(iaId, DefaultT1, DefaultT2, PreferredLifetime, ValidLifetime, 0, null, newClientIp));

            // The Advertise sits in relayA's relay message option, and relayA sits in relayB's.
            // relayB is outermost and gets 1 where relayA gets 0.
            FlDhcpV6RelayMessageOption relayMsgA = new FlDhcpV6RelayMessageOption(advertiseLayer);
            // relayA names destRelayIp and clientIp; relayB below names the unspecified address
            // and destRelayIp.
            FlLayerDhcpV6RelayAgent relayA = new FlLayerDhcpV6RelayAgent(FlDhcpV6MessageTypes.RelayRepl, 0, destRelayIp, clientIp);
            relayA.AddOption(relayMsgA);
            if (ifidOptA != null)
            {
                relayA.AddOption(ifidOptA);
            }

            FlDhcpV6RelayMessageOption relayMsgB = new FlDhcpV6RelayMessageOption(relayA);
            FlLayerDhcpV6RelayAgent relayB = new FlLayerDhcpV6RelayAgent(FlDhcpV6MessageTypes.RelayRepl, 1, Ipv6Address.Factory.Unspecified, destRelayIp);
            relayB.AddOption(relayMsgB);
            if (ifidOptB != null)
            {
                relayB.AddOption(ifidOptB);
            }

            // Only relayB goes on the frame; relayA and the Advertise are reached through its
            // options.
            ret.Ipv6.Udp.DhcpV6RelayAgent = new FlFrameDhcpV6Relay(relayB);
            ret.Ipv6.FillDynamicFields();
            return ret;
        }
        /// <summary>
        /// Server ip is always link local, relay ip uses interface, ccp server id has link-layer address
        /// </summary>
        public FlFrame RelayReplyServerReply(MacAddress clientMac, MacAddress serverMac, Ipv6Address clientIp, Ipv6Address serverIp, Ipv6Address newClientIp, uint clientTimeStamp,
            uint serverTimeStamp, uint txId, uint iaId, FlDhcpV6InterfaceIdOption interfaceOpt)
        {
            // Same frame addressing as RelayReplyAdvertise. The advertiseLayer variable here holds
            // a Reply message.
            FlFrame ret = Common(serverMac, clientMac, serverIp, clientIp, FlUdpPorts.Dhcpv6Server, FlUdpPorts.Dhcpv6Server);

            FlLayerDhcpV6 advertiseLayer = new FlLayerDhcpV6(FlDhcpV6MessageTypes.Reply, txId);

            FlDhcpV6ServerIdOption serverLayer = new FlDhcpV6ServerIdOption(getDuid(serverTimeStamp, serverMac));
            advertiseLayer.AddOption(serverLayer);

            FlDhcpV6ClientIdOption clientLayer = new FlDhcpV6ClientIdOption(getDuid(clientTimeStamp, clientMac));
            advertiseLayer.AddOption(clientLayer);

            // As in ReplyToRequest, Success is nested in the IA suboption, but no message-level
            // copy is added here.
            FlDhcpV6StatusCodeOption statusLayer = new FlDhcpV6StatusCodeOption(FlDhcpV6StatusCodes.Success, "Your IPv6 Address");
            advertiseLayer.AddOption(getIaOption(iaId, DefaultT1, DefaultT2, PreferredLifetime, ValidLifetime, 0, statusLayer, newClientIp));

            FlDhcpV6RelayMessageOption relayMsg = new FlDhcpV6RelayMessageOption(advertiseLayer);
            FlLayerDhcpV6RelayAgent relay = new FlLayerDhcpV6RelayAgent(FlDhcpV6MessageTypes.RelayRepl, 0, Ipv6Address.Factory.Unspecified, clientIp);
            relay.AddOption(relayMsg);
            if (interfaceOpt != null)
            {
                relay.AddOption(interfaceOpt);
            }

            ret.Ipv6.Udp.DhcpV6RelayAgent = new FlFrameDhcpV6Relay(relay);
            ret.Ipv6.FillDynamicFields();
            return ret;
        }
        /// <summary>
        /// Server ip is always link local, relayB ip is server ip, relayA ip uses interface, ccps server id has link-layer address
        /// </summary>
        public FlFrame RelayReplyServerReplyTwoRelays(MacAddress clientMac, MacAddress serverMac, MacAddress destRelayMac, Ipv6Address clientIp, Ipv6Address serverIp, Ipv6Address destRelayIp, Ipv6Address newClientIp, uint clientTimeStamp,
    uint serverTimeStamp, uint txId, uint iaId, FlDhcpV6InterfaceIdOption ifidOptA, FlDhcpV6InterfaceIdOption ifidOptB)
        {
            // Frame addressing and relay nesting match RelayReplyAdvertiseTwoRelays; only the
            // inner message differs, a Reply with a nested Success status.
            FlFrame ret = Common(serverMac, destRelayMac, serverIp, destRelayIp, FlUdpPorts.Dhcpv6Server, FlUdpPorts.Dhcpv6Server);

            FlLayerDhcpV6 advertiseLayer = new FlLayerDhcpV6(FlDhcpV6MessageTypes.Reply, txId);

            FlDhcpV6ServerIdOption serverLayer = new FlDhcpV6ServerIdOption(getDuid(serverTimeStamp, serverMac));
            advertiseLayer.AddOption(serverLayer);

            FlDhcpV6ClientIdOption clientLayer = new FlDhcpV6ClientIdOption(getDuid(clientTimeStamp, clientMac));
            advertiseLayer.AddOption(clientLayer);

            FlDhcpV6StatusCodeOption statusLayer = new FlDhcpV6StatusCodeOption(FlDhcpV6StatusCodes.Success, "Your IPv6 Address");
            advertiseLayer.AddOption(getIaOption(iaId, DefaultT1, DefaultT2, PreferredLifetime, ValidLifetime, 0, statusLayer, newClientIp));

            FlDhcpV6RelayMessageOption relayMsgA = new FlDhcpV6RelayMessageOption(advertiseLayer);
            FlLayerDhcpV6RelayAgent relayA = new FlLayerDhcpV6RelayAgent(FlDhcpV6MessageTypes.RelayRepl, 0, destRelayIp, clientIp);
            relayA.AddOption(relayMsgA);
            if (ifidOptA != null)
            {
                relayA.AddOption(ifidOptA);
            }

            FlDhcpV6RelayMessageOption relayMsgB = new FlDhcpV6RelayMessageOption(relayA);
            FlLayerDhcpV6RelayAgent relayB = new FlLayerDhcpV6RelayAgent(FlDhcpV6MessageTypes.RelayRepl, 1, Ipv6Address.Factory.Unspecified, destRelayIp);
            relayB.AddOption(relayMsgB);
            if (ifidOptB != null)
            {
                relayB.AddOption(ifidOptB);
            }

            ret.Ipv6.Udp.DhcpV6RelayAgent = new FlFrameDhcpV6Relay(relayB);
            ret.Ipv6.FillDynamicFields();
            return ret;
        }

        FlDhcpV6DuidBase getDuid(uint timeStamp, MacAddress macAddr)
        {
            // A timestamp of 0 selects the MAC-only DUID. Any other value, such as 1000, gives the
            // DUID that also carries that timestamp, so callers pass 0 for the shorter form.
            if (timeStamp == 0)
            {
                return new FlDhcpV6DuidLLAddress(macAddr);
            }
            else
            {
                return new FlDhcpV6DuidLLAddressTime(macAddr, timeStamp);
            }
        }
        /// <summary>
        /// Builds one IA whose kind follows IaType, adding one suboption per addressList entry, in
        /// order, each given pLife and vLife. A non-null statusOption is the same instance added to
        /// every suboption. An empty list gives an IA with no suboptions.
        /// </summary>
        FlDhcpV6ComplexOptionBase getIaOption(uint iaId, uint tOne, uint tTwo, uint pLife, uint vLife, byte pLength, FlDhcpV6StatusCodeOption statusOption, params Ipv6Address[] addressList)
        {
            FlDhcpV6ComplexOptionBase ret = null;
            FlDhcpV6IaAddressOption addrOption;
            FlDhcpV6IaPrefixOption prefixOption;
            switch (IaType)
            {
                case FlFactoryDhcpV6IaType.Address:
                    ret = new FlDhcpV6IaNaOption(iaId, tOne, tTwo);
                    
                    // pLength is ignored on this branch.
                    foreach (Ipv6Address ip in addressList)
                    {
                        addrOption = new FlDhcpV6IaAddressOption(ip, pLife, vLife);
                        if (statusOption != null)
                        {
                            addrOption.AddOption(statusOption);
                        }
                        ret.AddOption(addrOption);
                    }
                    break;
                case FlFactoryDhcpV6IaType.Prefix:
                    ret = new FlDhcpV6IaPdOption(iaId, tOne, tTwo);
                    
                    foreach (Ipv6Address ip in addressList)
                    {
                        // pLength is used only here, as the length of each prefix.
                        prefixOption = new FlDhcpV6IaPrefixOption(ip, pLife, vLife, pLength);
                        if (statusOption != null)
                        {
                            prefixOption.AddOption(statusOption);
                        }
                        ret.AddOption(prefixOption);
                    }

                    break;
                // Any other IaType leaves ret null, which is what callers receive.
                default:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Assumption: ipv6 addrs, no dhcpserver optoion, no statuscode
        /// </summary>
        FlFrame Common(MacAddress srcMac, MacAddress destMac, Ipv6Address srcIp, Ipv6Address destIp, FlUdpPorts srcPort, FlUdpPorts destPort)
        {
            // Builds the Ethernet, IPv6 and UDP layers with no DHCPv6 payload. Callers attach the
            // payload to ret.Ipv6.Udp and then call FillDynamicFields.
            FlLayerIpv6 ipLayer = new FlLayerIpv6();
            ipLayer.Header.Source = srcIp;
            ipLayer.Header.Destination = destIp;
            ipLayer.Header.NextType = IpProtocol.Udp;
            // Default hop limit 255. Solicit, Rebind and Confirm change it to 1, and the
            // relay-forward methods change it to 32.
            ipLayer.Header.HopLimit = 255;

            FlLayerUdp udpLayer = new FlLayerUdp();
            udpLayer.SourcePort = srcPort;
            udpLayer.DestinationPort = destPort;

            FlFrame ret = new FlFrame();
            ret.Eth.Source = srcMac;
            ret.Eth.Dest = destMac;
            // The IPv6 EtherType matches the IPv6 frame assigned just below.
            ret.Eth.Type = EthTypes.Ipv6;

            ret.Ipv6 = new FlFrameIpv6(ipLayer);
            // The UDP frame nests inside the IPv6 frame, which is where callers reach it to attach
            // the DHCPv6 or relay layer.
            ret.Ipv6.Udp = new FlFrameUdp(udpLayer);

            return ret;
        }
    }
}
