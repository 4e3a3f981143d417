/*
 * Registers an ONU settings template named "Ingress Policing" for all OLT products, limited to the
 * ONU products in the SupportedOnuProducts mask. It adds no settings of its own.
 */
using Ixnedex.Utils.Internal;
using Utilities;

namespace PcHostGui.Templates.ONU_Templates
{
    #pragma warning disable 0659
    [OnuSettings("Ingress Policing", OltProductIDs.All, SupportedOnuProducts)]
    public class OnuIngressPolicingTemplate : OnuSettingsTemplate
    {
        private const OnuProductIDs SupportedOnuProducts = (OnuProductIDs)0x50548;

        public OnuIngressPolicingTemplate() {}    
    }
}
