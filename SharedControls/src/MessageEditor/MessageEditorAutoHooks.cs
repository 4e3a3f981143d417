/*
 * Builds a picture of the network for the message editor by asking each OLT connection in Olts for
 * its EPON MAC and its known logical link MACs. GetOltMacs is the only caller of RefreshNetwork.
 * GetOnuMacs and GetLinkMacsForOnu therefore answer from whatever the last GetOltMacs call stored,
 * and return empty lists before that. ONUs are inferred from the link list alone, with no message
 * asking for them: each run of consecutive link MACs is treated as one ONU, keyed by the run's
 * first MAC.
 */
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Tip;
using Utilities;



namespace SharedControls.MessageEditor
{
    /// <summary>
    /// A simple implementation of <see cref="IMessageEditorHooks"/> that uses generic HostLib messages to determine the current
    /// state of the network.
    /// </summary>
    public class MessageEditorAutoHooks : IMessageEditorHooks
    {
        /// <summary>
        /// Maps each connection that answered the information request to the EPON MAC it reported.
        /// </summary>
        private Dictionary<OltCommunication, MacAddress> connToOlt = new Dictionary<OltCommunication, MacAddress>();
        private Dictionary<MacAddress, List<MacAddress>> oltToOnu = new Dictionary<MacAddress, List<MacAddress>>();
        private Dictionary<MacAddress, List<MacAddress>> onuToLink = new Dictionary<MacAddress, List<MacAddress>>();
        private Dictionary<MacAddress, List<MacAddress>> oltToLink = new Dictionary<MacAddress, List<MacAddress>>();

        public List<OltCommunication> Olts { get; private set; }


        public MessageEditorAutoHooks()
        {
            Olts = new List<OltCommunication>();
        }

        public MessageEditorAutoHooks(params OltCommunication[] olts) : this()
        {
            Olts.AddRange(olts);
        }

        #region IMessageEditorHooks Members

        public IEnumerable<MacAddress> GetOltMacs()
        {
            RefreshNetwork();
            // Copies the stored values so that sorting does not touch the dictionary.
            var list = new List<MacAddress>(connToOlt.Values);
            list.Sort();
            return list;
        }

        public IEnumerable<MacAddress> GetOnuMacs(MacAddress oltMac)
        {
            if (!oltToOnu.ContainsKey(oltMac))
                return new List<MacAddress>();
            // Returns the stored list itself rather than a copy.
            return oltToOnu[oltMac];
        }


        public IEnumerable<MacAddress> GetLinkMacsForOnu(MacAddress onuMac)
        {
            if (!onuToLink.ContainsKey(onuMac))
                return new List<MacAddress>();
            return onuToLink[onuMac];
        }

        public IEnumerable<MacAddress> GetUnassociatedLinkMacs(MacAddress oltMac)
        {
            // Never yields any MACs.
            yield break;
        }

        #endregion

        private void RefreshNetwork()
        {

            // Rebuilt from scratch on each call, so devices that no longer answer drop out.
            connToOlt.Clear();
            oltToOnu.Clear();
            onuToLink.Clear();

            foreach (var c in Olts)
            {
                var msg = new GetOltInformationRequest();
                var response = msg.TrySend(c);
                // A connection whose request fails is left out of connToOlt, so the link pass
                // below skips it.
                if (response.IsSuccess)
                {
                    connToOlt[c] = response.Response.Info.OltEponMac;
                    oltToOnu[response.Response.Info.OltEponMac] = new List<MacAddress>();
                }
            }

            foreach (var c in connToOlt.Keys)
            {
                var msg = new GetListOfAllKnownLogicalLinksRequest();
                var resp = msg.TrySend(c);
                if (resp.IsSuccess)
                {
                    var macs = new List<MacAddress>(resp.Response.LinkMacs);
                    // Sorting puts consecutive MACs next to each other so that runs can be found
                    // in one pass.
                    macs.Sort();
                    List<MacAddress> last = null;
                    for (int i = 0; i < macs.Count; i++)
                    {
                        MacAddress mac = macs[i];
                        MacAddress prevMac = i == 0 ? null : macs[i - 1];
                        if (prevMac == null || mac.ToLong() != prevMac.ToLong() + 1)
                        {
                            oltToOnu[connToOlt[c]].Add(mac);
                            last = new List<MacAddress>();
                            onuToLink[mac] = last;
                        }
                        last.Add(mac);
                    }
                }
            }
        }

    }
}
