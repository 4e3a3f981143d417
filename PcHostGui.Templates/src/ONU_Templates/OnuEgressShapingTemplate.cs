using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.ONU_Templates
{
    /// <summary>
    /// Appears only for the one ONU product and the Ixnedex vendor OAM type; all behaviour comes
    /// from the base template.
    /// </summary>
    [OnuSettings("Egress Shaping", OltProductIDs.All, OnuProductIDs.All, VendorOamTypes.Ixnedex)]
    public class OnuEgressShapingTemplate : OnuSettingsTemplate
    {
        public OnuEgressShapingTemplate() : base()
        {
        }
    }
}
