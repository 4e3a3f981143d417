/*
 * Adds no members of its own; it reuses the bridging-mode template behaviour unchanged under a
 * separate KT settings attribute.
 */
using PcHostGui.Templates.ONU_Templates;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.ONU_Templates.KT
{
    [OnuPortSettings("KT Mac Limit", OltProductIDs.All, OnuProductIDs.All, DevicePortTypes.AllUser, VendorOamTypes.Kt)]
    public class OnuKtMacLimitTemplate : OnuBridgingModeTemplate
    {
        public OnuKtMacLimitTemplate() : base()
        {

        }
    }
}
