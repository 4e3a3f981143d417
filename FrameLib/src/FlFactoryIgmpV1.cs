using System;
using System.Collections.Generic;
using Utilities;

namespace FrameLib
{
    public class FlFactoryIgmpV1
    {
        /// <summary>
        /// Builds the Ethernet, IPv4 and IGMPv1 layers shared by every message here, with the
        /// destination MAC derived from the group so both headers name the same multicast target.
        /// </summary>
        private FlFrame Common(FlUtilSourceIpv4 sa, IpAddress grp)
        {
            FlLayerEth eth = new FlLayerEth();
            eth.Vlans.AddRange(sa.Tags);
            eth.Source = sa.MacSa;
            eth.Dest = MacAddress.Factory.Ipv4Multicast(grp);
            eth.Type = EthTypes.Ipv4;

            FlLayerIpv4 ipv4 = new FlLayerIpv4();
            ipv4.Dest = grp;
            ipv4.Source = sa.IpSa;
            ipv4.Protocol = IpProtocol.Igmp;
            // The router alert option adds four header bytes, so the IPv4 header length is only
            // known after FillDynamicFields runs.
            ipv4.Options.Add(new FlLayerIpv4OptionRouterAlert());

            FlLayerIgmpV1 igmp = new FlLayerIgmpV1();
            igmp.Group = grp;

            FlFrame f = new FlFrame(eth);
            f.Ipv4 = new FlFrameIpv4(ipv4);
            f.Ipv4.IgmpV1 = new FlFrameIgmpV1(igmp);

            return f;
        }

        /// <param name="client">The client sending the possible join</param>
        /// <param name="grp">A multicast IP address to join to</param>
        /// <remarks>
        /// For the group address field (IGMP), use the same multicast address as in the Destination IP Address field.
        /// </remarks>
        public FlFrame Join(FlUtilSourceIpv4 client, IpAddress grp)
        {
            // The IGMP group field keeps the same address as the IP destination set in Common.
            FlFrame f = Common(client, grp);

            f.Ipv4.IgmpV1.IgmpV1.Vat.Type = IgmpV1Type.Report;

            // The IGMP layer is filled before the IPv4 layer because the IPv4 total length and
            // checksum are computed from the finished payload.
            f.Ipv4.IgmpV1.IgmpV1.FillDynamicFields();
            f.Ipv4.Ipv4.FillDynamicFields(f.Ipv4.IgmpV1.IgmpV1);

            f.FixPadding();
            return f;
        }

        public FlFrame Query(FlUtilSourceIpv4 server)
        {
            // A general query goes to the all-hosts address and then clears the group field to
            // unspecified.
            FlFrame f = Common(server, IpAddress.AllHosts);

            f.Ipv4.IgmpV1.IgmpV1.Vat.Type = IgmpV1Type.Query;
            f.Ipv4.IgmpV1.IgmpV1.Group = IpAddress.Factory.Unspecified;

            f.Ipv4.IgmpV1.IgmpV1.FillDynamicFields();
            f.Ipv4.Ipv4.FillDynamicFields(f.Ipv4.IgmpV1.IgmpV1);

            f.FixPadding();
            return f;
        }

        /// <summary>
        /// A group-specific query keeps the group in both the IP destination and the IGMP group
        /// field.
        /// </summary>
        public FlFrame GsQuery(FlUtilSourceIpv4 server, IpAddress grp)
        {
            FlFrame f = Common(server, grp);

            f.Ipv4.IgmpV1.IgmpV1.Vat.Type = IgmpV1Type.Query;

            f.Ipv4.IgmpV1.IgmpV1.FillDynamicFields();
            f.Ipv4.Ipv4.FillDynamicFields(f.Ipv4.IgmpV1.IgmpV1);

            f.FixPadding();
            return f;
        }
    }
}
