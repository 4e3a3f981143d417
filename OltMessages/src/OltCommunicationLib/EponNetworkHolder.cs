/*
 * Builds an in-memory map of the EPON network behind one OLT connection, grouping discovered
 * logical links under the ONU they belong to. BuildNetworkHolder asks the OLT for every discovered
 * link, gathers per-link information in parallel, and fills two dictionaries keyed by ONU MAC. The
 * query methods only read those dictionaries, so they reflect the last build, and before the first
 * build the network is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Utilities;
using OltMessages;
using System.Collections.Concurrent;

namespace OltCommunicationLib
{
    public class EponNetworkHolder
    {
        /// <summary>
        /// Maps each ONU MAC to its link MACs, kept sorted; every key here also has an entry in
        /// onuMacToInfo.
        /// </summary>
        private Dictionary<MacAddress, List<MacAddress>> onus = new Dictionary<MacAddress,List<MacAddress>>();
        private Dictionary<MacAddress, OnuInformation> onuMacToInfo = new Dictionary<MacAddress, OnuInformation>();
        
        private OltMessaging olt;

        public EponNetworkHolder(OltMessaging olt)
        {
            this.olt = olt;
        }

        public void BuildNetworkHolder()
        {
            // Both maps are cleared first so a rebuild drops ONUs that are no longer reported.
            onus.Clear();
            onuMacToInfo.Clear();
            SendDebug("Attempting to find links");
            HostIfGetListOfDiscoveredLinks m = new HostIfGetListOfDiscoveredLinks();

            SendMessage(m);

            // The link list is read from the request object itself after SendMessage returns; the
            // returned message is not used.
            SendDebug("We now have " + m.linkMacs.Length + " llids to get information on");
            var onuInfos = ParallelPattern.Parallel(m.linkMacs,
                a=>InfoCollector.GetOnuInformation(a,olt));

            foreach (OnuInformation i in onuInfos)
            {
                // Links reporting a TEK TLV are grouped under their ONU MAC; others stand alone,
                // keyed by their own link MAC. E.g. links A and B with ONU X give X -> [A, B],
                // while a link C without the TLV gives C -> [C].
                MacAddress onuMac = i.HasTekTlv() ? i.onuMac : i.linkMac;
                if (!onus.ContainsKey(onuMac))
                {
                    onus[onuMac] = new List<MacAddress>();
                    // Only the first OnuInformation seen for an ONU is kept.
                    onuMacToInfo[onuMac] = i;
                }
                onus[onuMac].Add(i.linkMac);
                onus[onuMac].Sort();
            }
        }

        public string DisplayString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (MacAddress m in onus.Keys)
            {
                sb.Append("\tOnu: " + m + "\n");
                foreach(MacAddress link in onus[m])
                {
                    sb.Append("\t\tLinkMac: " + link + "\n");
                }
            }
            return sb.ToString();
        }

        public MacAddress[] GetOnus()
        {
            return new List<MacAddress>(onus.Keys).ToArray();
        }

        /// <summary>
        /// GetLinks, GetOnuInfo and HasLink index the dictionaries directly, so an unknown ONU
        /// throws KeyNotFoundException; check HasOnu first.
        /// </summary>
        public MacAddress[] GetLinks(MacAddress onu)
        {
            return onus[onu].ToArray();
        }

        public OnuInformation GetOnuInfo(MacAddress onu)
        {
            return onuMacToInfo[onu];
        }

        public bool HasOnu(MacAddress onu)
        {
            return onus.ContainsKey(onu);
        }

        public bool HasLink(MacAddress onu, MacAddress link)
        {
            return onus[onu].Contains(link);
        }

        #region Debugging
        public static event StringSender Debug;
        private void SendDebug(string s)
        {
            if (Debug != null)
            {
                Debug(s);
            }
        }
        #endregion

        #region Communication
        private OltMessages.Message SendMessage(OltMessages.Message toSend)
        {
            return olt.SendMessage(toSend);
        }
        #endregion
    }
}
