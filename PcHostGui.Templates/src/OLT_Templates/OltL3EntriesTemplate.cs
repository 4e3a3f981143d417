/*
 * Mirrors the OLT's IPv4 bridging table as two local lists and sends requests that add, delete or
 * clear entries on the device. RevertSingleInner reads every entry, grouped by link, and files
 * each one as static or dynamic by its lease time. ApplySingleInner does nothing, so changes reach
 * the device only through the explicit request methods. ClearStatic and ClearDynamic call Revert
 * only after their request succeeds.
 */
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;
using Utilities;
using Utilities.ExtensibleObject;
using MacAddress = Utilities.MacAddress;

namespace PcHostGui.Templates.OLT_Templates
{
    [OltSettings("IPv4 Entries", OltProductIDs.All)]
    public class OltL3EntriesTemplate : OltSettingsTemplate {
        /// <summary>
        /// Holds entries whose LeaseTime is 0. RevertSingleInner rebuilds this list.
        /// </summary>
        public List<Entry> StaticEntries {
            get;
            set;
        }

        /// <summary>
        /// Holds entries with a nonzero LeaseTime. RevertSingleInner rebuilds this list as well.
        /// </summary>
        public List<Entry> DynamicEntries {
            get;
            set;
        }

        public OltL3EntriesTemplate() {
            StaticEntries = new List<Entry>();
            DynamicEntries = new List<Entry>();
        }

        /// <summary>
        /// Returns only whether the send succeeded. StaticEntries is not changed here and stays
        /// stale until the next revert.
        /// </summary>
        public bool SetStaticEntry(Utilities.MacAddress link, Utilities.IpAddress ip, ushort vid) {
            SetL3StaticIPRequest req = new SetL3StaticIPRequest(link, ip, vid);
            return req.TrySend(this.Comm.Comm).IsSuccess;
        }

        public bool DeleteStaticEntry(Utilities.MacAddress link, Utilities.IpAddress ip, ushort vid) {
            DeleteL3StaticIPRequest req = new DeleteL3StaticIPRequest(link, ip, vid);
            return req.TrySend(this.Comm.Comm).IsSuccess;
        }

        public void ClearStatic() {
            // The request is built with a MacAddress of 0. A failed send skips Revert, so both
            // lists keep their previous contents.
            var req = new DeleteL3StaticEntriesRequest(new MacAddress(0));
            if (req.TrySend(this.Comm.Comm).IsSuccess) {
                Revert();
            }
        }

        public void ClearDynamic() {
            var req = new DeleteL3DynamicEntriesRequest(new MacAddress(0));
            if (req.TrySend(this.Comm.Comm).IsSuccess) {
                Revert();
            }
        }

        /// <summary>
        /// Writing this template back is not supported, so this always reports failure.
        /// </summary>
        protected override bool ApplySingleInner() {
            return false;
        }

        protected override bool RevertSingleInner()
        {
            var req = new GetL3AllIPBridgingEntriesRequest();
            GetL3AllIPBridgingEntriesRequest.SendResult res = req.TrySend(this.Comm.Comm);
            // Returning before the lists are cleared keeps the last good contents when the read
            // fails.
            if (!res.IsSuccess) {
                return false;
            }

            // Clearing both lists before refilling stops repeated reverts from adding duplicate
            // entries.
            DynamicEntries.Clear();
            StaticEntries.Clear();
            foreach(var linkEntries in res.Response.LinkEntries) {
                foreach(var entry in linkEntries.Entries) {
                    var e = new Entry();
                    // Each entry takes its link from the group it came in, so the per-link
                    // grouping is flattened into one list.
                    e.LinkLabel = linkEntries.Link;
                    e.Ip = entry.Ip;
                    e.Mac = entry.Mac;
                    e.Vid = entry.Vid;
                    e.LeaseTime = entry.LeaseTime;
                    e.LeaseAge = entry.LeaseAge;
                    // The split depends only on lease time. For example, LeaseTime 0 goes to
                    // StaticEntries and LeaseTime 3600 goes to DynamicEntries, whatever LeaseAge
                    // holds.
                    if(e.LeaseTime == 0) {
                        StaticEntries.Add(e);
                    } else {
                        DynamicEntries.Add(e);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Holds one flattened bridging row. The constructor gives every field a default, so a
        /// partly filled entry never has null addresses.
        /// </summary>
        public class Entry : ExtensibleObject {
            public MacAddress LinkLabel {
                get;
                set;
            }

            public IpAddress Ip {
                get;
                set;
            }

            public MacAddress Mac {
                get;
                set;
            }

            public ushort Vid {
                get;
                set;
            }

            public uint LeaseTime {
                get;
                set;
            }

            public uint LeaseAge {
                get;
                set;
            }

            public Entry() {
                LinkLabel = MacAddress.Default;
                Ip = IpAddress.Default;
                Mac = MacAddress.Default;
                Vid = 0;
                LeaseTime = 0;
                LeaseAge = 0;
            }
        }
    }
}
