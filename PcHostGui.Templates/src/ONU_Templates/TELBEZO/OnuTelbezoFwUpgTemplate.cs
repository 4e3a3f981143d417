using Ixnedex.Utils.Internal;
using Utilities;

namespace PcHostGui.Templates.ONU_Templates.TELBEZO
{
    #pragma warning disable 0659
    /// <summary>
    /// Limited to ONUs using TELBEZO vendor OAM, on every OLT and ONU product. It adds no settings of
    /// its own.
    /// </summary>
    [OnuSettings("TELBEZO Firmware Upgrade", OltProductIDs.All, OnuProductIDs.All,
                    VendorOamTypes.Telbezo)]
    public class OnuTelbezoFwUpgTemplate : OnuSettingsTemplate
    {
        public OnuTelbezoFwUpgTemplate() {}    
    }
}
