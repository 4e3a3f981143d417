/*
 * Declares an ONU settings template with no members of its own, tagged through OnuSettings as
 * Rules for all OLT and ONU product IDs.
 */
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.ONU_Templates
{
    [OnuSettings("Rules", OltProductIDs.All, OnuProductIDs.All)]
    public class OnuRulesTemplate : OnuSettingsTemplate
    {
        public OnuRulesTemplate()
        {
        }
    }
}
