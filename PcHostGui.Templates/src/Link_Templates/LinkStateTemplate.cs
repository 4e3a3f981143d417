/*
 * Mirrors a link's enabled, blocked and registered flags. Applying sends only an enable or disable
 * request for the link MAC, while reverting reads all three flags back from the OLT.
 */
using OltCommunicationLib;
using Ixnedex.Utils.Internal;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;

namespace PcHostGui.Templates.Link_Templates
{
    [OltLinkSettings("State", OltProductIDs.All)]
    public class LinkStateTemplate : LinkSettingsTemplate
    {
        public bool Enabled { get; set; }
        public bool Blocked { get; set; }
        public bool Registered { get; set; }

        public LinkStateTemplate()
        {
            Enabled = false;
            Blocked = false;
            Registered = false;
        }

        /// <summary>
        /// Records an enable that happened outside this template. It acts if the template is dirty
        /// or not yet enabled, and calls SetNotDirty when the template was clean beforehand, so the
        /// outside change is not treated as a pending edit. Example: clean and disabled means
        /// Enabled becomes true, the template stays clean and a change is signalled; clean and
        /// already enabled means nothing happens.
        /// </summary>
        public void SignalEnabledExternally()
        {
            bool oldDirty = Dirty;
            if (oldDirty || !Enabled)
            {
                Enabled = true;
                if (!oldDirty)
                {
                    SetNotDirty();
                }
                SignalChange();
            }
        }

        /// <summary>
        /// Mirror of the enable case for a disable made outside the template.
        /// </summary>
        public void SignalDisabledExternally()
        {
            bool oldDirty = Dirty;
            if (oldDirty || Enabled)
            {
                Enabled = false;
                if (!oldDirty)
                {
                    SetNotDirty();
                }
                SignalChange();
            }
        }


        protected override bool ApplySingleInner()
        {
            if (Enabled)
            {
                // Blocked and Registered are not sent; only Enabled chooses between the enable and
                // disable requests.
                var request = new EnableLinkRequest(Link.Mac, default(LinkEnableOptions));
                return request.TrySend(Comm.Comm).IsSuccess;
            }
            else
            {
                var request = new DisableLinkRequest(Link.Mac, default(LinkEnableOptions));
                return request.TrySend(Comm.Comm).IsSuccess;
            }
        }

        protected override bool RevertSingleInner()
        {
            GetLinkStateRequest request = new GetLinkStateRequest(Link.Mac);
            var result = request.TrySend(Comm.Comm);

            // On a failed query the three flags keep their previous values.
            if (!result.IsSuccess)
                return false;

            Enabled = result.Response.Enabled;
            Blocked = result.Response.Blocked;
            Registered = result.Response.Registered;

            return true;
        }
    }
}
