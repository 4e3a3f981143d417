/*
 * Holds two lists of link MAC addresses read from the OLT: the links it reports as known
 * (provisioned) and the links it has discovered. Both lists start empty and are filled only by
 * RevertSingleInner, which sends two requests over Comm.Comm one after the other and replaces each
 * list from its response.
 */
using System.Collections.Generic;

using Utilities;

using Ixnedex.Utils.Internal;
using Ixnedex.Host.Messages.Tip;

using OltCommunicationLib;

namespace PcHostGui.Templates.OLT_Templates
{
    [OltSettings("Link Provisioning",
       OltProductIDs.All)]
    public class OltLinksProvTemplate : OltSettingsTemplate
    {
        #region Properties

        public List<MacAddress> DiscoveredLinks { get; set; }
        public List<MacAddress> ProvisionedLinks { get; set; }

        #endregion

        #region Constructor

        public OltLinksProvTemplate()
        {
            DiscoveredLinks = new List<MacAddress>();
            ProvisionedLinks = new List<MacAddress>();
        }

        #endregion

        #region Apply/Revert

        /// <summary>
        /// Provisioned links are read first. If that request fails, both lists keep their old
        /// contents. If only the second request fails, ProvisionedLinks is already replaced while
        /// DiscoveredLinks still holds the old data, and false is returned.
        /// </summary>
        protected override bool RevertSingleInner()
        {
            GetListOfAllKnownLogicalLinksRequest provLinkReq = new GetListOfAllKnownLogicalLinksRequest();
            GetListOfAllKnownLogicalLinksRequest.SendResult provLinkRes = provLinkReq.TrySend(Comm.Comm);
            if (!provLinkRes.IsSuccess) return false;
            // Each list is cleared only after its request succeeds, so a failed request never
            // leaves a list empty.
            ProvisionedLinks.Clear();
            ProvisionedLinks.AddRange(provLinkRes.Response.LinkMacs);

            GetListOfDiscoveredLinksRequest discLinkReq = new GetListOfDiscoveredLinksRequest();
            GetListOfDiscoveredLinksRequest.SendResult discLinkRes = discLinkReq.TrySend(Comm.Comm);
            if (!discLinkRes.IsSuccess) return false;
            DiscoveredLinks.Clear();
            DiscoveredLinks.AddRange(discLinkRes.Response.LinkMacs);

            return true;
        }

        #endregion
    }
}
