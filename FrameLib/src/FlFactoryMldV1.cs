using System;
using System.Collections.Generic;
using Utilities;

namespace FrameLib
{
    public class FlFactoryMldV1
    {
        /// <summary>
        /// Builds the shared Ethernet, IPv6, hop-by-hop and MLDv1 stack. The Ethernet destination
        /// is derived from the IPv6 destination, so both always agree.
        /// </summary>
        private FlFrame Common(FlUtilSourceIpv6 sa, Ipv6Address grp)
        {
            FlLayerEth ethHdr = new FlLayerEth();
            ethHdr.Vlans.AddRange(sa.Tags);
            ethHdr.Source = sa.MacSa;
            ethHdr.Dest = MacAddress.Factory.Ipv6Multicast(grp);
            ethHdr.Type = EthTypes.Ipv6;

            FlLayerIpv6 ipv6Hdr = new FlLayerIpv6();
            ipv6Hdr.Header.Destination = grp;
            ipv6Hdr.Header.Source = sa.IpSa;
            // MLD messages carry a Router Alert in a hop-by-hop header. PadN fills that header out
            // to its required 8-byte multiple.
            ipv6Hdr.Header.NextType = IpProtocol.Ipv6HopByHop;

            FlIpv6ExtHdrOptionRouterAlert routerAlert = new FlIpv6ExtHdrOptionRouterAlert();
            routerAlert.routerAlert = RouterAlert.Mld;
            FlIpv6ExtHdrOptionPadN padN = new FlIpv6ExtHdrOptionPadN();
            FlIpv6ExtHdrHopByHop opt = new FlIpv6ExtHdrHopByHop();
            opt.Options.Add(routerAlert);
            opt.Options.Add(padN);
            opt.NextType = IpProtocol.IcmpV6;
            ipv6Hdr.ExtHdrs.Add(opt);

            FlLayerMldV1 mldHdr = new FlLayerMldV1();

            FlFrame frame = new FlFrame(ethHdr);
            frame.Ipv6 = new FlFrameIpv6(ipv6Hdr);
            frame.Ipv6.MldV1 = new FlFrameMldV1(mldHdr);

            return frame;
        }

        public FlFrame Join(FlUtilSourceIpv6 sa, Ipv6Address grp)
        {
            // Reports are sent to the group itself, while Done messages go to the Factory.Mld
            // address. The group also travels inside the MLD body.
            FlFrame f = Common(sa, grp);
            f.Ipv6.MldV1.MldV1.Type = FlMldV1Type.Report;
            f.Ipv6.MldV1.MldV1.Group = grp;
            // The MLD fields are filled first, and then the IPv6 fields from the finished MLD
            // layer. Padding comes last, once every length is known.
            f.Ipv6.MldV1.MldV1.FillDynamicFields(f.Ipv6.Ipv6);
            f.Ipv6.Ipv6.FillDynamicFields(f.Ipv6.MldV1.MldV1);
            f.FixPadding();
            return f;
        }

        public FlFrame Leave(FlUtilSourceIpv6 sa, Ipv6Address grp)
        {
            FlFrame f = Common(sa, Ipv6Address.Factory.Mld);
            f.Ipv6.MldV1.MldV1.Type = FlMldV1Type.Done;
            f.Ipv6.MldV1.MldV1.Group = grp;
            f.Ipv6.MldV1.MldV1.FillDynamicFields(f.Ipv6.Ipv6);
            f.Ipv6.Ipv6.FillDynamicFields(f.Ipv6.MldV1.MldV1);
            f.FixPadding();
            return f;
        }

        public FlFrame Query(FlUtilSourceIpv6 sa)
        {
            // The general query leaves Group at its default value, which IsGeneralQuery expects to
            // be unspecified.
            FlFrame f = Common(sa, Ipv6Address.Factory.AllHosts);
            f.Ipv6.MldV1.MldV1.Type = FlMldV1Type.Query;
            f.Ipv6.MldV1.MldV1.FillDynamicFields(f.Ipv6.Ipv6);
            f.Ipv6.Ipv6.FillDynamicFields(f.Ipv6.MldV1.MldV1);
            f.FixPadding();
            return f;
        }

        public FlFrame GsQuery(FlUtilSourceIpv6 sa, Ipv6Address grp)
        {
            FlFrame f = Common(sa, Ipv6Address.Factory.AllHosts);
            f.Ipv6.MldV1.MldV1.Type = FlMldV1Type.Query;
            f.Ipv6.MldV1.MldV1.Group = grp;
            f.Ipv6.MldV1.MldV1.FillDynamicFields(f.Ipv6.Ipv6);
            f.Ipv6.Ipv6.FillDynamicFields(f.Ipv6.MldV1.MldV1);
            f.FixPadding();
            return f;
        }
    }
}
