/*
 * Offers enabling and disabling user traffic for the template's ONU; each method delegates to
 * Onu.Functions and returns its result. No apply or revert step is overridden.
 */
using OltCommunicationLib;

using PcHostGui.Templates;
using Ixnedex.Host.Messages.Tip;
using Utilities;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.ONU_Templates
{
    [OnuSettings("User Traffic", OltProductIDs.All, OnuProductIDs.All)]
    public class OnuUserTrafficTemplate : OnuSettingsTemplate
    {
        public OnuUserTrafficTemplate() { }

        public bool Enable()
        {
            return Onu.Functions.EnableUserTraffic();
        }

        public bool Disable()
        {
            return Onu.Functions.DisableUserTraffic();
        }
    }
}
