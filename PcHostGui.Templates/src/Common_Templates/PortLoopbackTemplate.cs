/*
 * Turns loopback on or off at a given place and direction for the parent port, handling both OLT
 * and ONU port templates through the owning device's OLT functions.
 */
using System.Linq;
using PcHostGui.Templates.Link_Templates;
using Ixnedex.Host.HostLibs.HostExtensions;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.Common_Templates
{
    [OltPortSettings("Port Loopback", OltProductIDs.All, DevicePortTypes.AllUser)]
    [OnuPortSettings("Port Loopback", OltProductIDs.All, OnuProductIDs.All, DevicePortTypes.AllUser)]
    public class PortLoopbackTemplate : DeviceTemplate
    {
        public PortLoopbackTemplate()
        {
        }

        public override FirstClassDeviceTemplate FirstClassDevice
        {
            get { return ((DeviceTemplate)Parent).FirstClassDevice; }
        }

        /// <summary>
        /// Parent must be a PortTemplate, whose label identifies the port; the boolean comes
        /// straight from the OLT function.
        /// </summary>
        public bool Enable(LoopbackPlaces place, LoopbackDirections dir)
        {
            return FirstClassDevice.Olt.Functions.EnableLoopback(((PortTemplate)Parent).Label, place, dir);
        }

        public bool Disable(LoopbackPlaces place, LoopbackDirections dir)
        {
            return FirstClassDevice.Olt.Functions.DisableLoopback(((PortTemplate)Parent).Label, place, dir);
        }
    }
}
