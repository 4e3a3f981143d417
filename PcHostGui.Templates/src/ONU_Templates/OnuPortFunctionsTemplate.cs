/*
 * Port settings template registered as Functions for every OLT, ONU and port type; it holds no
 * settings of its own and only adds a private accessor that casts the port's parent to
 * OnuTemplate.
 */
using PcHostGui.Templates;

namespace PcHostGui.Templates.ONU_Templates
{
    [OnuPortSettings("Functions", Ixnedex.Utils.Internal.OltProductIDs.AllOLts, Ixnedex.Utils.Internal.OnuProductIDs.AllOnus, DevicePortTypes.All)]
    public class OnuPortFunctionsTemplate : PcHostGui.Templates.Common_Templates.PortSettingsTemplate
    {
        public OnuPortFunctionsTemplate()
        { }

        private OnuTemplate Onu
        {
            // Throws InvalidCastException if the port's parent is not an OnuTemplate.
            get { return (OnuTemplate)this.Port.Parent; }
        }
    }
}
