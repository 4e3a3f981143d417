/*
 * Holds a byte list of PPPoE Plus data for one link and moves it to and from the device, addressed
 * by the link's MAC address. Apply sends the whole list in one request, and revert reads the list
 * back and replaces the local copy with it.
 */
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;
using System.Collections.Generic;

namespace PcHostGui.Templates.Link_Templates
{
    [OltLinkSettings("Legacy PPPoE Plus", OltProductIDs.All, IsLegacyFeature = true)]
    public class LinkLegacyPppoePlusTemplate : LinkSettingsTemplate
    {
        /// <summary>
        /// Apply sends this list as it is; revert refills it, so a new template sends an empty list
        /// until a revert has run.
        /// </summary>
        public List<byte> Data { get; set; }

        public LinkLegacyPppoePlusTemplate()
        {
            Data = new List<byte>();
        }

        protected override bool ApplySingleInner()
        {
            var req = new SetPppoePlusEntryForLegacyBridgingModesRequest(Link.Mac, Data);

            return req.TrySend(Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            var req = new GetPppoePlusEntryForLegacyBridgingModesRequest(Link.Mac);
            var ret = req.TrySend(Comm.Comm);

            if (!ret.IsSuccess)
            {
                return false;
            }

            // The list is cleared and refilled only after a successful read, so a failed revert
            // leaves the previous bytes in place. The same list object is kept, so any holder of
            // Data sees the new contents.
            Data.Clear();
            Data.AddRange(ret.Response.TagValue);
            return true;
        }
    }
}
