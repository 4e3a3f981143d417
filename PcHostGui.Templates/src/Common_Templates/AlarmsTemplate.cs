/*
 * Marks this as the Alarms settings template for ONU, OLT link and OLT settings across all product
 * IDs. It holds no settings of its own and reports its parent's first-class device.
 */
using Ixnedex.Host.HostLibs;
using Ixnedex.Utils.Internal;
using Utilities.ExtensibleObject;

using PcHostGui.Templates.OLT_Templates;
using PcHostGui.Templates.ONU_Templates;

namespace PcHostGui.Templates.Common_Templates
{
    [OnuSettings("Alarms", OltProductIDs.All, OnuProductIDs.All)]
    [OltLinkSettings("Alarms", OltProductIDs.All)]
    [OltSettings("Alarms", OltProductIDs.All)]
    public class AlarmsTemplate : DeviceTemplate
    {
        public AlarmsTemplate()
        {
        }

        public override FirstClassDeviceTemplate FirstClassDevice
        {
            // Parent must be non-null and a DeviceTemplate, or this cast or access throws.
            get { return ((DeviceTemplate)Parent).FirstClassDevice; }
        }
    }
}
