/*
 * Holds a link's maximum and minimum OAM rate bytes. Apply sends them in one set request addressed
 * by the link's MAC, and revert reads both back.
 */
using Utilities;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.Link_Templates
{
    #pragma warning disable 0659
    [OltLinkSettings("OAM Rate", OltProductIDs.All)]
    public class LinkOamRateTemplate : LinkSettingsTemplate
    {
        public byte MaxRate {get; set;}
        public byte MinRate {get; set;}
        public LinkOamRateTemplate()
        {
            MaxRate = 0;
            MinRate = 0;
        }

        protected override bool ApplySingleInner()
        {
            var request = new Ixnedex.Host.Messages.Tip.SetLinkOamRateControlRequest(Link.Mac, MaxRate, MinRate);
            // The result is cast to SendRawMessageResponse to read its success flag.
            return ((OltCommunicationLib.SendRawMessageResponse) request.TrySend(Comm.Comm)).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            var request = new Ixnedex.Host.Messages.Tip.GetLinkOamRateControlRequest(Link.Mac);
            var result = request.TrySend(Comm.Comm);
            // On failure MaxRate and MinRate keep their previous values.
            if (!((OltCommunicationLib.SendRawMessageResponse) result).IsSuccess) return false;
            MaxRate = result.Response.MaxRate;
            MinRate = result.Response.MinRate;
            return true;
        }
    }
}
