/*
 * Reads and writes the broadcast rate filter of one ONU user port. The rate is sent as is when
 * applying and replaced from the reply when reverting. The port is addressed by its label,
 * converted with the OLT's context.
 */
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using Utilities.ExtensibleObject;
using OltCommunicationLib;
using PcHostGui.Templates.Common_Templates;

namespace PcHostGui.Templates.ONU_Templates
{
    [OnuPortSettings("Rate Filtering", OltProductIDs.All, OnuProductIDs.All, DevicePortTypes.AllUser)]
    public class OnuPortRateFilteringTemplate : PortSettingsTemplate
    {
        /// <summary>
        /// Starts at 0; the value is not range-checked before it is sent.
        /// </summary>
        public uint BroadcastRate { get; set; }

        public OnuPortRateFilteringTemplate()
        {
            BroadcastRate = 0;
        }

        protected override bool ApplySingleInner()
        {
            SetOnuPortBroadcastRateFilteringRequest request = new SetOnuPortBroadcastRateFilteringRequest();
            request.UniPort = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context);
            request.Rate = BroadcastRate;

            return request.TrySend(Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            GetOnuPortBroadcastRateFilteringRequest request = new GetOnuPortBroadcastRateFilteringRequest();
            request.UniPort = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context);
            GetOnuPortBroadcastRateFilteringRequest.SendResult result = request.TrySend(Comm.Comm);

            // On a failed read BroadcastRate keeps its previous value and false is returned.
            if (!result.IsSuccess)
                return false;

            BroadcastRate = result.Response.Rate;
            return true;
        }
    }
}
