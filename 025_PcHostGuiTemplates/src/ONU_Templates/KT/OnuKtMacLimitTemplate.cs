using PcHostGui.Templates.ONU_Templates;

namespace PcHostGui.Templates.ONU_Templates.KT
{
    /// <summary>
    /// Same settings and requests as the bridging mode template, listed under KT vendor OAM.
    /// </summary>
    [OnuPortSettings("KT Mac Limit", OltProductIDs.Gm, OnuProductIDs.Bella, DevicePortTypes.AllUser, VendorOamTypes.Kt)]
    public class OnuKtMacLimitTemplate : OnuBridgingModeTemplate
    {
        public OnuKtMacLimitTemplate() : base()
        {

        }
    }
}
