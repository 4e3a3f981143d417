using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.ONU_Templates
{
    /// <summary>
    /// Registered under the Rules name like the destination template, but holds no settings of its
    /// own.
    /// </summary>
    [OnuSettings("Rules", (OltProductIDs)63, (OnuProductIDs)509951)]
    public class OnuRulesTemplate : OnuSettingsTemplate
    {
        public OnuRulesTemplate()
        {
        }
    }
}
