/*
 * Declares a Fields settings template for all OLT and ONU products that adds nothing beyond
 * OnuSettingsTemplate.
 */
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using OltCommunicationLib;

namespace PcHostGui.Templates.ONU_Templates
{
    [OnuSettings("Fields", OltProductIDs.All, OnuProductIDs.All)]
    public class OnuFieldsTemplate : OnuSettingsTemplate
    {
        public OnuFieldsTemplate()
        {
        }
    }
}
