/*
 * Holds four bridging settings for one ONU: the learn limit, flooding of unknown destination
 * addresses, local switching and downstream burst tolerance. Apply writes all four in one set
 * request addressed by the unit's MAC. Revert reads them back with one get request and overwrites
 * the properties.
 */
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.ONU_Templates
{
    [OnuSettings("Bridging Config", 
        (Ixnedex.Utils.Internal.OltProductIDs)63,
        (OnuProductIDs)329032)]
    public class OnuBridgingConfigTemplate : OnuSettingsTemplate
    {
        public ushort AggregateLearnLimit { get; set; }
        public bool FloodUnknownDas { get; set; }
        public bool LocalSwitching { get; set; }
        public bool DnBurstTolerance { get; set; }

        /// <summary>
        /// These defaults are learn limit 0, unknown-DA flooding on, and local switching and burst
        /// tolerance off. Apply sends them as they are if it runs before any revert.
        /// </summary>
        public OnuBridgingConfigTemplate()
        {
            AggregateLearnLimit = 0;
            FloodUnknownDas = true;
            LocalSwitching = false;
            DnBurstTolerance = false;
        }

        protected override bool ApplySingleInner()
        {
            var request = new SetOnuBridgingConfigurationRequest
            {
                Onu = Onu.Mac,
                AggLearnLim = AggregateLearnLimit,
                FloodUnknownDa = FloodUnknownDas,
                AllowLocalSwitching = LocalSwitching,
                DownstreamBurstTolerance = DnBurstTolerance,
            };
            // Returns false if the send fails, and the properties keep their values either way.
            return request.TrySend(Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            var getResponse = new GetOnuBridgingConfigurationRequest(Onu.Mac).TrySend(Comm.Comm);
            // A failed read returns false before any property is assigned, so the template keeps
            // the values it already had.
            if (!getResponse.IsSuccess)
            {
                return false;
            }
            AggregateLearnLimit = getResponse.Response.AggLearnLim;
            FloodUnknownDas = getResponse.Response.FloodUnknownDa;
            LocalSwitching = getResponse.Response.AllowLocalSwitching;
            DnBurstTolerance = getResponse.Response.DownstreamBurstTolerance;
            return true;
        }
        
    }
}
