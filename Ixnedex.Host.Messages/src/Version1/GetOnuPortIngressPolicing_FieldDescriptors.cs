/*
 * Field descriptors expose the RateUnits, RatesCount and Rates fields of
 * GetOnuPortIngressPolicingResponseBase to the message framework, each with a name, display label
 * and description. Each GetValue and SetValue reads or writes the matching property on the
 * response object it is handed. RatesCount is read-only, and the Rates descriptor links back to it
 * through its list info.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;


namespace Ixnedex.Host.Messages.Version1
{
    internal class GetOnuPortIngressPolicing_Response_RateUnitsFieldDescriptor : FieldDescriptor<OnuRateUnits, GetOnuPortIngressPolicingResponseBase>
    {
        public GetOnuPortIngressPolicing_Response_RateUnitsFieldDescriptor()
            : base("RateUnits",
            "Rate Units",
            "Rate units")
        {
        }


        public override OnuRateUnits GetValue(GetOnuPortIngressPolicingResponseBase parent)
        {
            return parent.RateUnits;
        }

        public override void SetValue(GetOnuPortIngressPolicingResponseBase parent, OnuRateUnits value)
        {
            parent.RateUnits = value;
        }
    }

    internal class GetOnuPortIngressPolicing_Response_RatesCountFieldDescriptor : FieldDescriptor<byte, GetOnuPortIngressPolicingResponseBase>
    {
        public GetOnuPortIngressPolicing_Response_RatesCountFieldDescriptor()
            : base("RatesCount",
            "Rates Count",
            "Number of elements in Rates")
        {
        }

        /// <summary>
        /// RatesCount comes from the length of Rates, so the framework is told it cannot be set,
        /// and this descriptor has no SetValue override.
        /// </summary>
        public override bool CanSetValue { get { return false; } }

        public override byte GetValue(GetOnuPortIngressPolicingResponseBase parent)
        {
            return parent.RatesCount;
        }
    }

    internal class GetOnuPortIngressPolicing_Response_RatesFieldDescriptor : FieldDescriptor<BoundedList<OnuIngressRateLevel>, GetOnuPortIngressPolicingResponseBase>
    {
        public GetOnuPortIngressPolicing_Response_RatesFieldDescriptor()
            : base("Rates",
            "Rates",
            "Rate levels")
        {
        }


        public override IListFieldInfo GetListInfo()
        {
            // The RatesCount descriptor passed here ties the Rates list to the field that reports
            // how many elements it holds.
            return new ListFieldInfo<OnuIngressRateLevel>(null, null
                , new GetOnuPortIngressPolicing_Response_RatesCountFieldDescriptor());
        }

        public override BoundedList<OnuIngressRateLevel> GetValue(GetOnuPortIngressPolicingResponseBase parent)
        {
            return parent.Rates;
        }

        public override void SetValue(GetOnuPortIngressPolicingResponseBase parent, BoundedList<OnuIngressRateLevel> value)
        {
            parent.Rates = value;
        }
    }

}
