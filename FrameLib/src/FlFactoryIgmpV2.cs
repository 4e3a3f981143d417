using System;
using System.Collections.Generic;
using Utilities;

namespace FrameLib
{
    public class FlFactoryIgmpV2
    {
        /// <summary>
        /// Builds the shared Ethernet, IPv4 with Router Alert and IGMPv2 stack. The destination
        /// group also becomes the default IGMP group.
        /// </summary>
        private FlFrame Common(FlUtilSourceIpv4 sa, IpAddress grp)
        {
            FlLayerEth ethHdr = new FlLayerEth();
            ethHdr.Vlans.AddRange(sa.Tags);
            ethHdr.Source = sa.MacSa;
            ethHdr.Dest = MacAddress.Factory.Ipv4Multicast(grp);
            ethHdr.Type = EthTypes.Ipv4;

            FlLayerIpv4 ipv4Hdr = new FlLayerIpv4();
            ipv4Hdr.Dest = grp;
            ipv4Hdr.Source = sa.IpSa;
            ipv4Hdr.Protocol = IpProtocol.Igmp;
            ipv4Hdr.Options.Add(new FlLayerIpv4OptionRouterAlert());

            FlLayerIgmpV2 igmpHdr = new FlLayerIgmpV2();
            igmpHdr.Group = grp;

            FlFrame frame = new FlFrame(ethHdr);
            frame.Ipv4 = new FlFrameIpv4(ipv4Hdr);
            frame.Ipv4.IgmpV2 = new FlFrameIgmpV2(igmpHdr);

            return frame;
        }

        public FlFrame Join(FlUtilSourceIpv4 client, IpAddress grp)
        {
            var f = Common(client, grp);
            f.Ipv4.IgmpV2.IgmpV2.Type = FlIgmpV2Type.Report;
            f.Ipv4.IgmpV2.IgmpV2.FillDynamicFields();
            // IGMP fields are filled before the IPv4 fields that depend on the finished IGMP
            // layer, and padding is applied last.
            f.Ipv4.Ipv4.FillDynamicFields(f.Ipv4.IgmpV2.IgmpV2);
            f.FixPadding();
            return f;
        }

        public FlFrame Leave(FlUtilSourceIpv4 client, IpAddress grp)
        {
            // A Leave is addressed to all routers, so the group must be set separately in the IGMP
            // body.
            var f = Common(client, IpAddress.Factory.AllRouters);
            f.Ipv4.IgmpV2.IgmpV2.Type = FlIgmpV2Type.Leave;
            f.Ipv4.IgmpV2.IgmpV2.Group = grp;
            f.Ipv4.IgmpV2.IgmpV2.FillDynamicFields();
            f.Ipv4.Ipv4.FillDynamicFields(f.Ipv4.IgmpV2.IgmpV2);
            f.FixPadding();
            return f;
        }

        public FlFrame Query(FlUtilSourceIpv4 server)
        {
            var f = Common(server, IpAddress.Factory.AllHosts);
            // MaxResponseTime is set to 100 here. In IGMPv2 this field counts tenths of a second,
            // which makes 10 seconds.
            f.Ipv4.IgmpV2.IgmpV2.MaxResponseTime = 100;
            f.Ipv4.IgmpV2.IgmpV2.Type = FlIgmpV2Type.Query;
            // A general query carries the unspecified group while being addressed to all hosts.
            f.Ipv4.IgmpV2.IgmpV2.Group = IpAddress.Factory.Unspecified;
            f.Ipv4.IgmpV2.IgmpV2.FillDynamicFields();
            f.Ipv4.Ipv4.FillDynamicFields(f.Ipv4.IgmpV2.IgmpV2);
            f.FixPadding();
            return f;
        }

        public FlFrame GsQuery(FlUtilSourceIpv4 server, IpAddress grp)
        {
            // A group-specific query is sent to the group itself and also names it in the body.
            var f = Common(server, grp);
            f.Ipv4.IgmpV2.IgmpV2.MaxResponseTime = 100;
            f.Ipv4.IgmpV2.IgmpV2.Type = FlIgmpV2Type.Query;
            f.Ipv4.IgmpV2.IgmpV2.FillDynamicFields();
            f.Ipv4.Ipv4.FillDynamicFields(f.Ipv4.IgmpV2.IgmpV2);
            f.FixPadding();
            return f;
        }
    }
}
