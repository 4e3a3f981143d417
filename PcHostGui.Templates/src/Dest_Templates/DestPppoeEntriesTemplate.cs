/*
 * Holds the PPPoE session entries of one destination as a list of editable Entry objects, which
 * are converted field by field to and from the DestPppoeEntry message structure. Reading the
 * destination replaces the whole list. ClearEntries sends a separate delete request for the
 * destination and leaves the list alone. For batch runs, the template requires OLT PPPoE to be
 * enabled and names the destination's Params template as a prerequisite.
 */
using System.Collections.Generic;
using OltCommunicationLib;
using PcHostGui.Templates;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using Utilities;
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates.Dest_Templates
{
    [DestSettings("PPPoE Entries", OltProductIDs.All)]
    public class DestPppoeEntriesTemplate : DestSettingsTemplate
    {
        /// <summary>
        /// Editable copy of one DestPppoeEntry. Both conversions copy all four fields, so
        /// converting one way and back keeps every value.
        /// </summary>
        public class Entry : ExtensibleObject
        {
            public MacAddress ClientMac { get; set; }
            public ushort SessionID { get; set; }
            public MacAddress ServerMac { get; set; }
            public MacAddress LinkMac { get; set; }

            public Entry()
                : base()
            {
                // A new row starts with the default MAC in all three address fields and session 0.
                ClientMac = MacAddress.Default;
                SessionID = 0;
                ServerMac = MacAddress.Default;
                LinkMac = MacAddress.Default;
            }

            internal DestPppoeEntry ToMsgStructure()
            {
                return new DestPppoeEntry()
                {
                    ClientMac = ClientMac,
                    SessionID = SessionID,
                    ServerMac = ServerMac,
                    LinkMac = LinkMac
                };
            }

            internal static Entry FromMsgStructure(DestPppoeEntry msgStruct)
            {
                return new Entry()
                {
                    ClientMac = msgStruct.ClientMac,
                    SessionID = msgStruct.SessionID,
                    ServerMac = msgStruct.ServerMac,
                    LinkMac = msgStruct.LinkMac
                };
            }
        }

        public List<Entry> Entries { get; set; }

        public DestPppoeEntriesTemplate()
            : base()
        {
            Entries = new List<Entry>();
        }

        public override BatchOptions GetBatchOptions()
        {
            return BatchOptions.RequiresOltPppoeEnabled;
        }

        public override IEnumerable<DeviceTemplate> GetBatchPrereqTemplates()
        {
            yield return Dest.Params;
        }

        /// <summary>
        /// Sends one delete request for this destination, with zero-valued MAC arguments and
        /// session 0. It returns only whether the send succeeded, and Entries is not changed.
        /// </summary>
        public bool ClearEntries()
        {
            DeletePppoeEntriesRequest request = new DeletePppoeEntriesRequest(
                Dest.DestID, new MacAddress(0L), new MacAddress(0L), 0);
            return request.TrySend(Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            GetPppoeEntriesRequest request = new GetPppoeEntriesRequest(Dest.DestID);
            GetPppoeEntriesRequest.SendResult result = request.TrySend(Comm.Comm);
            if (!result.IsSuccess)
                return false;

            // The list is cleared only after a successful read, so a failed read leaves the
            // previous entries in place.
            Entries.Clear();
            Entries.AddRange(result.Response.Entries.ConvertAll(Entry.FromMsgStructure));

            return true;
        }
    }
}
