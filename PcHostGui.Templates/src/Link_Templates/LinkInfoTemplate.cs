/*
 * Holds a link's info structure. Reverting delegates the device read to Info.Revert with the
 * link's MAC. ApplyInfo swaps in a structure that was already fetched and clears the dirty flag.
 */
using PcHostGui.Templates.Common_Templates;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.Link_Templates
{
    #pragma warning disable 0659
    [OltLinkSettings("Link Info", OltProductIDs.All)]
    public class LinkInfoTemplate : LinkSettingsTemplate
    {
        public LinkInfoStructure Info { get; set; }
        public LinkInfoTemplate()
        {
            Info = new LinkInfoStructure();
        }

        /// <summary>
        /// Stores the given structure without sending it, and marks the template as matching the
        /// device.
        /// </summary>
        public void ApplyInfo(LinkInfoStructure info)
        {
            Info = info;
            SetNotDirty();
        }

        protected override bool RevertSingleInner()
        {
            return Info.Revert(Comm, Link.Mac);
        }
    }
}
