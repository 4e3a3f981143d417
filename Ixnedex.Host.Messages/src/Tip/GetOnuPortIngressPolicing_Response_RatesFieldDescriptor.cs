/*
 * Binds the response's list of OnuIngressRateLevel entries to the message framework, and ties it
 * to the RatesCount descriptor through GetListInfo.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetOnuPortIngressPolicing_Response_RatesFieldDescriptor : FieldDescriptor<BoundedList<OnuIngressRateLevel>, GetOnuPortIngressPolicingResponseBase>
    {
        public GetOnuPortIngressPolicing_Response_RatesFieldDescriptor() :
            base("Rates", "Rates", "Rate levels") { }

        public override IListFieldInfo GetListInfo() { return new ListFieldInfo<OnuIngressRateLevel>(null, null, new GetOnuPortIngressPolicing_Response_RatesCountFieldDescriptor()); }

        /// <summary>
        /// The policing utility's own Rates setter refuses null and any list whose minimum or
        /// maximum entry bound differs from its current list; its unpack clears the list and reads
        /// back the byte count of entries, from 0 to 255.
        /// </summary>
        public override BoundedList<OnuIngressRateLevel> GetValue(GetOnuPortIngressPolicingResponseBase parent) { return parent.Rates; }
        public override void SetValue(GetOnuPortIngressPolicingResponseBase parent, BoundedList<OnuIngressRateLevel> value) { parent.Rates = value; }
    }
}
