/*
 * Carries an ONU user port's ingress policing: a rate unit plus a list of rate levels, each
 * pairing traffic types with a maximum rate. Apply builds one set request holding every level in
 * list order. Revert rebuilds the list from the device's reply.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using PcHostGui.Templates.Common_Templates;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates.ONU_Templates
{
    [OnuPortSettings("Ingress Policing", OltProductIDs.All, OnuProductIDs.All, DevicePortTypes.AllUser)]
    public class OnuPortIngressPolicingTemplate : PortSettingsTemplate
    {
        /// <summary>
        /// One entry of RateLevels; a new entry controls no traffic type and has a maximum rate of
        /// zero.
        /// </summary>
        public class RateLevel : ExtensibleObject
        {
            public TrafficToControlTypes TypesToControl { get; set; }
            public uint MaxRate { get; set; }

            public RateLevel()
            {
                TypesToControl = TrafficToControlTypes.None;
                MaxRate = 0;
            }
        }

        public PortShapingRateUnits RateUnits { get; set; }
        public List<RateLevel> RateLevels { get; set; }

         public OnuPortIngressPolicingTemplate()            
        {
            RateUnits = PortShapingRateUnits.Kbps;
            RateLevels = new List<RateLevel>();
        }

        protected override bool ApplySingleInner()
        {
            var request = new SetOnuPortIngressPolicingRequest();
            request.OnuPort = this.Port.Label.ToPortLabel(FirstClassDevice.Olt.Context);
            // The enum is converted by its underlying number, so both unit enums must keep
            // matching values.
            request.RateUnits = (Ixnedex.Host.Messages.Tip.Structures.OnuRateUnits)this.RateUnits;

            foreach (var rateLevel in RateLevels)
            {
                var rate = new OnuIngressRateLevel();
                // Converting through byte keeps only the low eight bits of the traffic flags.
                rate.TrafficTypes = (OnuTrafficType)(byte)rateLevel.TypesToControl;
                rate.MaxRate = rateLevel.MaxRate;
                
                request.Rates.Add(rate);
            }

            return request.TrySend(this.Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            var request = new GetOnuPortIngressPolicingRequest();
            request.OnuPort = this.Port.Label.ToPortLabel(FirstClassDevice.Olt.Context);

            var sendResult = request.TrySend(this.Comm.Comm);
            // On failure RateUnits and RateLevels are left as they were.
            if(sendResult.IsSuccess == false)
                return false;

            this.RateUnits = (PcHostGui.Templates.Common_Templates.PortShapingRateUnits)sendResult.Response.RateUnits;
            // The list is cleared first so that levels from an earlier read are not kept alongside
            // the reply's.
            this.RateLevels.Clear();
            
            foreach (var rate in sendResult.Response.Rates)
            {
                var rateLevel = new RateLevel();
                // Converted back by number, mirroring the cast in apply.
                rateLevel.TypesToControl = (PcHostGui.Templates.TrafficToControlTypes)rate.TrafficTypes;
                rateLevel.MaxRate = rate.MaxRate;
                
                this.RateLevels.Add(rateLevel);
            }

            return true;
        }
    }
}
