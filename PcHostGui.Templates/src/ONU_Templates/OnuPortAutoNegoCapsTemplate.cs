/*
 * Reads and sets an ONU port's auto-negotiation capabilities. Revert fetches both the current and
 * the physical capabilities into the two properties. Apply sends only the current set, so
 * PhysicalAutoNegoCaps is in effect read-only.
 */
using System.Linq;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.ONU_Templates
{
    /// <summary>
    /// Registered twice under the same caption: once for all port types and once for user ports.
    /// </summary>
    [OnuPortSettingsAttribute("Auto-Negotiation Capabilities", OltProductIDs.All, OnuProductIDs.All, DevicePortTypes.All)]
    [OnuPortSettingsAttribute("Auto-Negotiation Capabilities", OltProductIDs.All, OnuProductIDs.All, DevicePortTypes.AllUser)]
    public class OnuPortAutoNegoCapsTemplate : Common_Templates.PortSettingsTemplate
    {
        // Output
        public AutoNegoCaps CurrentAutoNegoCaps { get; set; }
        public AutoNegoCaps PhysicalAutoNegoCaps { get; set; }

        public OnuPortAutoNegoCapsTemplate()
        {
            CurrentAutoNegoCaps = AutoNegoCaps.None;
            PhysicalAutoNegoCaps = AutoNegoCaps.None;
        }

        protected override bool ApplySingleInner()
        {
            var msg = new SetPortAutoNegotiationCapabilitiesRequest();
            msg.OnuPort = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context);
            // The capability flags cross between the two enums through their ushort value, so both
            // enums must keep the same bit values.
            msg.CurrentCaps = (OnuAutoNegoCaps)(ushort)CurrentAutoNegoCaps;
            return msg.TrySend(Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            var msg = new GetPortAutoNegotiationCapabilitiesRequest();
            msg.OnuPort = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context);
            var sendResult = msg.TrySend(Comm.Comm);
            // On a failed send, both properties keep their previous values.
            if (!sendResult.IsSuccess)
                return false;
            
            CurrentAutoNegoCaps = (PcHostGui.Templates.ONU_Templates.AutoNegoCaps)sendResult.Response.CurrentCaps;
            PhysicalAutoNegoCaps = (PcHostGui.Templates.ONU_Templates.AutoNegoCaps)sendResult.Response.PhysicalCaps;
            return true;
        }
    }
}
