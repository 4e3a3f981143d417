/*
 * Holds one multicast switching mode for a subscriber unit: apply writes it with a set request
 * addressed by the unit's MAC, and revert reads it back with a get request.
 */
using OltCommunicationLib;
using PcHostGui.Templates;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.ONU_Templates.TELBEZO
{
    /// <summary>
    /// Template for the multicast switching mode of a TELBEZO subscriber unit; a new template starts in
    /// Group mode.
    /// </summary>
    [OnuSettings("TELBEZO Multicast Switching Mode", OltProductIDs.All, OnuProductIDs.All, VendorOamTypes.Telbezo)]
    public class OnuTelbezoMulticastSwitchingModeTemplate : OnuSettingsTemplate
    {
        public TelbezoOnuMulticastSwitchingMode Mode { get; set; }


        public OnuTelbezoMulticastSwitchingModeTemplate()
            : base()
        {
            // IgmpMldSnooping is the value until the first successful revert replaces it.
            Mode = TelbezoOnuMulticastSwitchingMode.IgmpMldSnooping;
        }

        protected override bool ApplySingleInner()
        {
            SetTelbezoMulticastModeRequest request =
                new SetTelbezoMulticastModeRequest();
            request.TargetOnu = Onu.Mac;
            // Mode is sent as held and is not compared with the unit's current value, so every
            // apply sends a request.
            request.Mode = Mode;
            SendRawMessageResponse sr = request.TrySend(Comm.Comm);
            return sr.IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            GetTelbezoMulticastModeRequest request =
                new GetTelbezoMulticastModeRequest(Onu.Mac);
            GetTelbezoMulticastModeRequest.SendResult result = request.TrySend(Comm.Comm);
            // A failed read returns false and leaves Mode unchanged.
            if (!result.IsSuccess)
                return false;
            Mode = result.Response.Mode;
            return true;
        }
    }

}
