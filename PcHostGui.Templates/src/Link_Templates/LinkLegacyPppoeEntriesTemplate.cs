/*
 * Holds the legacy PPPoE entries read for one link and can clear them on the device.
 * RevertSingleInner fetches the entries by link MAC and replaces Entries with converted copies.
 * ClearEntries only sends a delete request and leaves the local Entries list as it was.
 */
using System;
using System.Collections.Generic;

using Utilities;
using OltCommunicationLib;
using Utilities.ExtensibleObject;
using Ixnedex.Utils.Internal;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;

using PcHostGui.Templates.OLT_Templates;
using PcHostGui.Templates.Dest_Templates;

namespace PcHostGui.Templates.Link_Templates
{
    #region Class Implementation

    [OltLinkSettings("Legacy PPPoE Entries", OltProductIDs.All, IsLegacyFeature=true)]
    public class LinkLegacyPppoeEntriesTemplate : LinkSettingsTemplate
    {
        #region Entry

        /// <summary>
        /// One PPPoE entry (client MAC, session ID, VLAN ID) that converts to and from the
        /// OltLegacyPppoeEntry message structure.
        /// </summary>
        public class Entry : ExtensibleObject
        {
            #region Data

            public MacAddress ClientMac { get; set; }
            public UInt16 SessionID { get; set; }
            public UInt16 Vid { get; set; }

            #endregion Data

            public Entry()
            {
                ClientMac = MacAddress.Default;
                SessionID = 0;
                Vid = 0;
            }

            #region Message Conversion

            internal OltLegacyPppoeEntry ToMsgStructure()
            {
                return new OltLegacyPppoeEntry(ClientMac, SessionID, Vid);
            }

            /// <summary>
            /// The message's SessionId maps to SessionID. The three fields are copied one-to-one in
            /// both directions.
            /// </summary>
            internal static Entry FromMsgStructure(OltLegacyPppoeEntry msgStruct)
            {
                return new Entry
                {
                    ClientMac = msgStruct.ClientMac,
                    SessionID = msgStruct.SessionId,
                    Vid = msgStruct.Vid,
                };
            }

            #endregion Message Conversion
        }

        #endregion Entry

        public List<Entry> Entries { get; set; }

        public LinkLegacyPppoeEntriesTemplate()
        {
            Entries = new List<Entry>();
        }

        /// <summary>
        /// Does not clear Entries; a later revert is needed to see the device's state.
        /// </summary>
        public bool ClearEntries()
        {
            DeletePppoeEntriesLegacyRequest req = new DeletePppoeEntriesLegacyRequest(Link.Mac);
            return req.TrySend(Comm.Comm).IsSuccess;
        }

        /// <summary>
        /// On a failed request, Entries keeps its previous contents. On success the list is cleared
        /// and refilled in the order the response gives.
        /// </summary>
        protected override bool RevertSingleInner()
        {
            GetPppoeEntriesLegacyRequest req = new GetPppoeEntriesLegacyRequest(Link.Mac);
            GetPppoeEntriesLegacyRequest.SendResult ret = req.TrySend(Comm.Comm);
            if (!ret.IsSuccess)
                return false;

            Entries.Clear();
            Entries.AddRange(ret.Response.Entries.ConvertAll(Entry.FromMsgStructure));

            return true;
        }
    }

    #endregion Class Implementation
}
