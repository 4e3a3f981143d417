using PcHostGui.Settings.Common;
using PcHostGui.Settings.Links;
using PcHostGui.Settings.ONU;
using Ixnedex.Host.Messages.Structures;
using Ixnedex.Utils.Internal;
using Utilities.Hosts;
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
