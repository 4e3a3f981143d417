/*
 * Sets and reads the LACP pass-through bitmap of one link, addressed through the link's ONU. The
 * parent template is cast to LinkTemplate, and the ONU and first-class device are reached through
 * it. Apply sends the inherited Bitmap, and Revert replaces Bitmap with the value the device
 * reports.
 */
using PcHostGui.Templates.Common_Templates;
using PcHostGui.Templates.ONU_Templates;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.Link_Templates
{
    /// <summary>
    /// Link-level template for the OLT and ONU products named here.
    /// </summary>
    [OnuLinkSettings("LACP Pass Through",
        OltProductIDs.TwoGig |
        OltProductIDs.TwoGigPlus |
        OltProductIDs.OneGig,
        OnuProductIDs.All
        )]
    public class LinkLacpPassThroughTemplate : FrameForwardingTemplate
    {
        /// <summary>
        /// A hard cast, so a parent that is not a LinkTemplate throws InvalidCastException when
        /// this is read.
        /// </summary>
        public LinkTemplate Link
        {
            get { return (LinkTemplate)Parent; }
        }

        /// <summary>
        /// Routes the first-class device to the owning link rather than to the ONU.
        /// </summary>
        public override FirstClassDeviceTemplate FirstClassDevice
        {
            get { return Link; }
        }

        public override OnuTemplate Onu
        {
            get { return Link.Onu; }
        }

        public LinkLacpPassThroughTemplate()
        { }

        protected override bool ApplySingleInner()
        {
            var request = new SetOnuLacpConfigurationRequest()
            {
                Target = Link.OnuBasedLabel.ToTaggedLabel(Onu.Olt.Context),
                Bitmap = Bitmap
            };
            return request.TrySend(Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            var request = new GetOnuLacpConfigurationRequest()
            {
                Target = Link.OnuBasedLabel.ToTaggedLabel(Onu.Olt.Context)
            };

            var result = request.TrySend(Comm.Comm);
            if (!result.IsSuccess)
            {
                return false;
            }
            // Bitmap is changed only after a successful reply; on failure it keeps its previous
            // value.
            Bitmap = result.Response.Bitmap;
            return true;
        }
    }
}
