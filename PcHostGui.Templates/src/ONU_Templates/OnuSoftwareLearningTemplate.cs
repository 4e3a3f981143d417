/*
 * Mirrors one ONU's bypass-software-learning switch. Apply sends BypassSoftwareLearning for
 * Onu.Mac, and revert reads the device's value back into it.
 */
using OltCommunicationLib;
using Utilities.ExtensibleObject;
using Ixnedex.Utils.Internal;
using Ixnedex.Host.Messages.Tip;

namespace PcHostGui.Templates.ONU_Templates
{
    [OnuSettings("Software Learning", OltProductIDs.OneGig | OltProductIDs.TenGig | OltProductIDs.All,
        OnuProductIDs.All)]
    public class OnuSoftwareLearningTemplate : OnuSettingsTemplate
    {
        /// <summary>
        /// When true, apply asks the ONU switch to bypass software learning. It stays false until
        /// it is set or reverted.
        /// </summary>
        public bool BypassSoftwareLearning
        {
            get;
            set;
        }

        public OnuSoftwareLearningTemplate()
        {
            this.BypassSoftwareLearning = false;
        }

        protected override bool ApplySingleInner()
        {
            SetOnuSwitchBypassSoftwareLearningRequest request = new SetOnuSwitchBypassSoftwareLearningRequest();
            // The ONU is addressed by MAC address in both the set request and the get request.
            request.OnuMac = Onu.Mac;
            request.Bypass = this.BypassSoftwareLearning;
            SendRawMessageResponse response = request.TrySend(Comm.Comm);
            if (!response.IsSuccess)
            {
                return false;
            }
            return true;
        }

        protected override bool RevertSingleInner()
        {
            GetOnuSwitchBypassSoftwareLearningRequest request = new GetOnuSwitchBypassSoftwareLearningRequest();
            request.OnuMac = Onu.Mac;
            GetOnuSwitchBypassSoftwareLearningRequest.SendResult response = request.TrySend(Comm.Comm);
            if (!response.IsSuccess)
            {
                return false;
            }
            // Only a successful read overwrites the property. On failure the previous value stays
            // and revert returns false.
            this.BypassSoftwareLearning = response.Response.Bypass;
            return true;
        }
    }
}
