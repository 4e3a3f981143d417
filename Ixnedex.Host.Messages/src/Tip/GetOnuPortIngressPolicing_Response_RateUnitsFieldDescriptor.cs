/*
 * Binds the response's RateUnits enum to the message framework; the policing utility starts it at
 * Kbps, packs it as a single byte and casts that byte back on unpack.
 */
using Ixnedex.Host.MessageFramework;

using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetOnuPortIngressPolicing_Response_RateUnitsFieldDescriptor : FieldDescriptor<OnuRateUnits, GetOnuPortIngressPolicingResponseBase>
    {
        public GetOnuPortIngressPolicing_Response_RateUnitsFieldDescriptor() :
            base("RateUnits", "Rate Units", "Rate units") { }

        public override OnuRateUnits GetValue(GetOnuPortIngressPolicingResponseBase parent) { return parent.RateUnits; }
        public override void SetValue(GetOnuPortIngressPolicingResponseBase parent, OnuRateUnits value) { parent.RateUnits = value; }
    }
}
