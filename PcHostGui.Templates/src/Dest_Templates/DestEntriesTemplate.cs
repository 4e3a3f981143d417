/*
 * Keeps the static and dynamic MAC entries of one destination, addressed by Dest.DestID, and wraps
 * the device requests that change or read them. Add, delete and clear calls act on the device only
 * and do not touch StaticEntries or DynamicEntries. Only the revert methods replace those lists,
 * with what the device reports. Each method returns whether its sends succeeded.
 */
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;
using Utilities;
using System.Collections.Generic;

namespace PcHostGui.Templates.Dest_Templates
{
    [DestSettings("Entries",OltProductIDs.All)]
    public class DestEntriesTemplate: DestSettingsTemplate
    {
        public List<MacAddress> StaticEntries { get; set; }
        public List<MacAddress> DynamicEntries { get; set; }

        public DestEntriesTemplate()
            : base()
        {
            StaticEntries = new List<MacAddress>();
            DynamicEntries = new List<MacAddress>();
        }

        public bool ClearStatic()
        {
            var msg = new ClearAllDestinationStaticEntriesRequest(Dest.DestID);
            var result = msg.TrySend(Comm.Comm);

            return result.IsSuccess;
        }

        public bool ClearDynamic()
        {
            var msg = new ClearAllDestinationDynamicEntriesRequest(Dest.DestID);
            var result = msg.TrySend(Comm.Comm);

            return result.IsSuccess;
        }

        public bool AddStatic(MacAddress mac)
        {
            var msg = new AddDestinationStaticEntryRequest(Dest.DestID, mac);
            var result = msg.TrySend(Comm.Comm);

            return result.IsSuccess;
        }

        public bool AddDynamic(MacAddress mac)
        {
            // The dynamic add request takes an array, so the single MAC is wrapped in a
            // one-element array.
            var msg = new AddDestinationDynamicEntriesRequest(Dest.DestID, new MacAddress[] {mac});
            var result = msg.TrySend(Comm.Comm);

            return result.IsSuccess;
        }

        /// <summary>
        /// Sends one request per MAC and stops at the first failure, so MACs before it stay
        /// deleted. An empty sequence returns true without sending; DeleteDynamic instead passes
        /// the whole sequence in one request.
        /// </summary>
        public bool DeleteStatic(IEnumerable<Utilities.MacAddress> macs)
        {
            foreach (var mac in macs)
            {
                var msg = new DeleteDestinationStaticEntryRequest(Dest.DestID, mac);
                var result = msg.TrySend(Comm.Comm);

                if (!result.IsSuccess)
                {
                    return false;
                }
            }

            return true;
        }

        public bool DeleteDynamic(IEnumerable<Utilities.MacAddress> macs)
        {
            var msg = new DeleteDestinationDynamicEntriesRequest(Dest.DestID, macs);
            var result = msg.TrySend(Comm.Comm);

            return result.IsSuccess;
        }

        public bool RevertStatic()
        {
            var msg = new GetDestinationStaticEntriesRequest(Dest.DestID);

            var result = msg.TrySend(Comm.Comm);

            if (!result.IsSuccess)
            {
                return false;
            }

            // The list is cleared only after a successful read, so a failed revert keeps the
            // previous contents.
            StaticEntries.Clear();
            StaticEntries.AddRange(result.Response.Macs);

            return true;
        }

        public bool RevertDynamic()
        {
            var msg = new GetDestinationDynamicEntriesRequest(Dest.DestID);

            var result = msg.TrySend(Comm.Comm);

            if (!result.IsSuccess)
            {
                return false;
            }

            DynamicEntries.Clear();
            DynamicEntries.AddRange(result.Response.Macs);

            return true;
        }

        protected override bool RevertSingleInner()
        {
            // The && means the dynamic entries are read only if the static read succeeds.
            return (RevertStatic() && RevertDynamic());
        }
    }
}
