/*
 * Keeps, for each link MAC, a local list of static and dynamic bridging MACs on the OLT. Add and
 * delete calls only send requests and leave the local lists alone. Clear calls change the local
 * copy only when the OLT accepts the request. The revert calls reload one link's MACs from the
 * OLT. The template-wide apply and revert overrides return false.
 */
using System.Collections.Generic;

using Utilities;
using Utilities.ExtensibleObject;
using OltCommunicationLib;

using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.OLT_Templates
{
    [OltSettings("L2 Entries", OltProductIDs.All)]
    public class OltL2EntriesTemplate : OltSettingsTemplate
    {
        /// <summary>
        /// Pairs a link MAC with the MACs bridged on it. A new entry starts with MacAddress.Default
        /// as its link and an empty MAC list.
        /// </summary>
        public class Entry : ExtensibleObject
        {
            public MacAddress Link { get; set; }
            public List<MacAddress> Macs { get; set; }

            public Entry()
            {
                Link = MacAddress.Default;
                Macs = new List<MacAddress>();
            }
        }
        public List<Entry> StaticEntries { get; set; }
        public List<Entry> DynamicEntries { get; set; }

        public OltL2EntriesTemplate()
        {
            StaticEntries = new List<Entry>();
            DynamicEntries = new List<Entry>();
        }

        /// <summary>
        /// Linear search that returns the first entry whose Link matches, or null when there is
        /// none. If a link appears more than once, later duplicates are never returned.
        /// </summary>
        public Entry GetStaticEntry(MacAddress link)
        {
            foreach (var entry in StaticEntries)
            {
                if (entry.Link == link)
                    return entry;
            }
            return null;
        }

        public Entry GetDynamicEntry(MacAddress link)
        {
            foreach (var entry in DynamicEntries)
            {
                if (entry.Link == link)
                    return entry;
            }
            return null;
        }

        /// <summary>
        /// Only the OLT is changed here; StaticEntries stays as it was. Call RevertStaticForLink to
        /// see the result locally.
        /// </summary>
        public bool AddStaticEntry(MacAddress link, MacAddress mac)
        {
            AddOltStaticBridgingEntryRequest request = new AddOltStaticBridgingEntryRequest(link, mac);
            return request.TrySend(Comm.Comm).IsSuccess;
        }

        public bool DeleteStaticEntry(MacAddress link, MacAddress mac)
        {
            DeleteOltStaticBridgingEntryRequest request = new DeleteOltStaticBridgingEntryRequest(link, mac);
            return request.TrySend(Comm.Comm).IsSuccess;
        }

        /// <summary>
        /// The whole local dynamic list is emptied, but only after the OLT reports success.
        /// </summary>
        public void ClearDynamic()
        {
            ClearOltDynamicMacTablesRequest request = new ClearOltDynamicMacTablesRequest();
            if (request.TrySend(Comm.Comm).IsSuccess)
            {
                DynamicEntries.Clear();
            }
        }

        /// <summary>
        /// On success the matching entry's MACs are emptied but the entry itself stays in the list.
        /// A link with no local entry is left as it is.
        /// </summary>
        public void ClearStaticForLink(MacAddress link)
        {
            ClearAllOltStaticMacTableForLinkRequest request = new ClearAllOltStaticMacTableForLinkRequest(link);
            if (request.TrySend(Comm.Comm).IsSuccess)
            {
                Entry entry = GetStaticEntry(link);
                if (entry != null)
                    entry.Macs.Clear();
            }
        }

        public void ClearDynamicForLink(MacAddress link)
        {
            ClearAllOltDynamicMacTableForLinkRequest request = new ClearAllOltDynamicMacTableForLinkRequest(link);
            if (request.TrySend(Comm.Comm).IsSuccess)
            {
                Entry entry = GetDynamicEntry(link);
                if (entry != null)
                    entry.Macs.Clear();
            }
        }

        /// <summary>
        /// Returns without doing anything when the OLT is not connected, so the local lists stay
        /// unchanged.
        /// </summary>
        public void RevertStaticForLink(MacAddress link)
        {
            if (!Olt.IsConnected)
                return;

            Entry entry = null;
            foreach (Entry tempEntry in StaticEntries)
            {
                if (tempEntry.Link == link)
                {
                    entry = tempEntry;
                    break;
                }
            }

            // A placeholder entry is added before the read so a successful reply has somewhere to
            // go.
            if (entry == null)
            {
                entry = new Entry { Link = link };
                StaticEntries.Add(entry);
            }

            GetOltStaticBridgingEntriesRequest request = new GetOltStaticBridgingEntriesRequest(link);
            GetOltStaticBridgingEntriesRequest.SendResult result = request.TrySend(Comm.Comm);
            if (result.IsSuccess)
            {
                // The old MACs are replaced, not merged, and then sorted so the order does not
                // depend on the reply.
                entry.Macs.Clear();
                foreach (MacAddress mac in result.Response.StaticMacs)
                {
                    entry.Macs.Add(mac);
                }
                entry.Macs.Sort();
            }
            else
            {
                // On failure the entry is removed even if it held MACs loaded earlier. A failed
                // refresh therefore drops that link from the list.
                StaticEntries.Remove(entry);
            }
        }

        /// <summary>
        /// Does the same as RevertStaticForLink, using the dynamic list and the dynamic bridging
        /// read.
        /// </summary>
        public void RevertDynamicForLink(MacAddress link)
        {
            if (!Olt.IsConnected)
                return;

            Entry entry = null;
            foreach (Entry tempEntry in DynamicEntries)
            {
                if (tempEntry.Link == link)
                {
                    entry = tempEntry;
                    break;
                }
            }

            if (entry == null)
            {
                entry = new Entry { Link = link };
                DynamicEntries.Add(entry);
            }

            GetOltDynamicBridgingEntriesRequest request = new GetOltDynamicBridgingEntriesRequest(link);
            GetOltDynamicBridgingEntriesRequest.SendResult result = request.TrySend(Comm.Comm);
            if (result.IsSuccess)
            {
                entry.Macs.Clear();
                foreach (MacAddress mac in result.Response.DynamicMacs)
                {
                    entry.Macs.Add(mac);
                }
                entry.Macs.Sort();
            }
            else
            {
                DynamicEntries.Remove(entry);
            }
        }

        /// <summary>
        /// No template-wide apply or revert exists here; changes go through the per-link methods
        /// above.
        /// </summary>
        protected override bool ApplySingleInner()
        {
            return false;
        }

        protected override bool RevertSingleInner()
        {
            return false;
        }
    }
}
