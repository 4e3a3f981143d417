/*
 * Builds and holds the OLT's tree of EPON ports, ONUs and links from a chain of OLT queries.
 * RepopulateShell fetches the OLT info; GetDiscoveredLinks returns the sorted link MACs;
 * GetDiscoveredOnus asks for each link's info and groups the links by the base MAC in its TEK TLV.
 * One port entry is then made per EPON port, holding its ONUs and links in MAC order. A failure in
 * the first two queries ends the build quietly and adds no ports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using Ixnedex.Host.HostLibs.HostExtensions;

namespace OpticalMonitoringChartPlugin
{
    // A single OLT
    public class OltEntry
    {
        public OltInfo OltInfo { get; private set; }
        public List<EponPortEntry> EponPorts { get; private set; }

        /// <summary>
        /// OltInfo is null until RepopulateShell gets a successful reply, so reading Mac before
        /// then throws NullReferenceException.
        /// </summary>
        public MacAddress Mac
        {
            get { return OltInfo.OltEponMac; }
        }

        public OltEntry()
        {
            OltInfo = null;
            EponPorts = new List<EponPortEntry>();
        }

        /// <summary>
        /// Lazy iterator over the live lists; changing EponPorts while it is being enumerated makes
        /// the List enumerator throw.
        /// </summary>
        public IEnumerable<OnuEntry> GetAllOnus()
        {
            foreach (EponPortEntry epon in EponPorts)
            {
                foreach (OnuEntry onu in epon.Onus)
                {
                    yield return onu;
                }
            }
        }

        // Outputs from the OLT when asked for info about links and ONUs
        private class OnuShellInfo
        {
            public MacAddress OnuMac { get; private set; }
            public List<MacAddress> LinkMacs { get; private set; }
            /// <summary>
            /// Info from the first link seen for this ONU; later links of the same ONU add only
            /// their MAC.
            /// </summary>
            public LinkInformationBase OnuInfo { get; private set; }
            public OnuInfoTlvTek TekTlv {
                get
                {
                    return (OnuInfoTlvTek)OnuInfo.Tlvs.Find(
                                t => t is OnuInfoTlvTek);
                }
            }

            public OnuShellInfo(MacAddress onuMac, LinkInformationBase info)
            {
                this.OnuMac = onuMac;
                this.LinkMacs = new List<MacAddress>();
                this.OnuInfo = info;
            }
        }

        // Set up the structure of the network, with null pointers
        public void RepopulateShell(OltCommunication olt)
        {
            // Get the OLT info
            GetOltInformationRequest req = new GetOltInformationRequest();
            // Failure is reported through IsSuccess rather than an exception; on failure OltInfo
            // stays null and no ports are built.
            GetOltInformationRequest.SendResult res = req.TrySend(olt);

            if (!res.IsSuccess)
            {
                return;
            }

            this.OltInfo = res.Response.Info;

            // Now, we want to find bos to attach these mac addresses to
            IEnumerable<OnuShellInfo> discoveredOnus = GetDiscoveredOnus(olt);

            // Null means the link list could not be fetched; OltInfo is already set at this point,
            // but no ports are added.
            if (discoveredOnus == null)
            {
                return;
            }

            // Go over all the EPON ports
            for (ushort epon = 0; epon < OltInfo.NumEponPorts; epon++)
            {
                // get all the associated ONUs with matching ports
                EponPortEntry eponEntry = new EponPortEntry(this, epon);

                // Each port from 0 to NumEponPorts-1 gets an entry even if it has no ONUs: with 4
                // ports, ports 0 to 3 are added. The query reruns over all discovered ONUs per
                // port and keeps those whose info reports this port, in MAC order. Entries are
                // appended to EponPorts without clearing it, so a fresh OltEntry is expected.
                IEnumerable<OnuShellInfo> thisEponOnus =
                    from o in discoveredOnus
                    where o.OnuInfo.GetOltEponPort() == epon
                    orderby o.OnuMac
                    select o;

                // For each ONU found with that port...
                foreach (OnuShellInfo onu in thisEponOnus)
                {
                    OnuEntry onuEntry = new OnuEntry(eponEntry, onu.OnuMac, onu.OnuInfo);

                    // Links already arrive sorted from GetDiscoveredLinks but are ordered again
                    // per ONU here.
                    foreach (MacAddress link in from l in onu.LinkMacs orderby l select l)
                    {
                        onuEntry.Links.Add(new LinkEntry(onuEntry, link));
                    }

                    eponEntry.Onus.Add(onuEntry);
                }

                // Add it to the EPON port entry
                EponPorts.Add(eponEntry);
            }
        }

        /// <summary>
        /// A single reset-all request for OLT counters, apart from the per-link resets chosen
        /// through ClearableStats.
        /// </summary>
        public void ClearAllOltStats(OltCommunication olt)
        {
            ResetAllOltStatisticCountersRequest req =
                new ResetAllOltStatisticCountersRequest();

            req.Send(olt);
        }

        // Set up the structures to be tied to the ONUs
        private static IEnumerable<OnuShellInfo> GetDiscoveredOnus(
            OltCommunication olt)
        {
            List<MacAddress> linkMacs = GetDiscoveredLinks(olt);

            if (linkMacs == null)
            {
                return null;
            }

            // Keyed by the ONU base MAC from the TEK TLV, so several links of one ONU collapse
            // into one entry.
            Dictionary<MacAddress, OnuShellInfo> onuInfos =
                new Dictionary<MacAddress, OnuShellInfo>();

            foreach (MacAddress link in linkMacs)
            {
                GetOnuInformationRequest req = new GetOnuInformationRequest(link);
                GetOnuInformationRequest.SendResult res = req.TrySend(olt);

                // Links whose info request fails, or whose info has no TEK TLV, are skipped
                // without notice.
                if (res.IsSuccess)
                {
                    LinkInformationBase info = res.Response.Info;
                    OnuInfoTlvTek tlv = (OnuInfoTlvTek)info.Tlvs.Find(t => t is OnuInfoTlvTek);

                    if(tlv != null)
                    {
                        MacAddress onuMac = tlv.BaseMac;

                        if (!onuInfos.ContainsKey(onuMac))
                        {
                            onuInfos[onuMac] = new OnuShellInfo(onuMac, info);
                        }
                        onuInfos[onuMac].LinkMacs.Add(link);
                    }
                }
            }

            // Returns the dictionary's value collection, whose order is undefined; RepopulateShell
            // applies its own ordering.
            return onuInfos.Values;
        }

        // Get the best-guess of which links are associated to ONUs.
        private static List<MacAddress> GetDiscoveredLinks(OltCommunication olt)
        {
            GetListOfDiscoveredLinksRequest req = new GetListOfDiscoveredLinksRequest();
            GetListOfDiscoveredLinksRequest.SendResult res = req.TrySend(olt);

            if (!res.IsSuccess)
            {
                return null;
            }

            List<MacAddress> links =
                res.Response.LinkMacs.ToList();

            // Sorted with MacAddress's default comparison.
            links.Sort();
            return links;
        }
    }
}
