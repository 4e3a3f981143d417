/*
 * Exposes the response's Rates list to the message framework as a named, described field that can
 * be read and written generically. It reports the field as a list of UInt16 with exactly 8
 * entries.
 */
using System;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1;

namespace Ixnedex.Host.Messages.Version1
{
    class GetDbaPollingRatesLowResolution_Response_RatesFieldDescriptor : FieldDescriptor<BoundedList<UInt16>, GetDbaPollingRatesLowResolutionResponseBase>
    {
        public GetDbaPollingRatesLowResolution_Response_RatesFieldDescriptor()
            : base(
                "Rates",
                "Rates",
                "Polling rate for level [N] (one per level, in ms)")
        {
        }
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<UInt16>((int?)8, (int?)8);
        }
        public override BoundedList<UInt16> GetValue(GetDbaPollingRatesLowResolutionResponseBase parent)
        {
            return parent.Rates;
        }
        /// <summary>
        /// Writes through the Rates setter, so a null list, or one with other bounds, is rejected
        /// there.
        /// </summary>
        public override void SetValue(GetDbaPollingRatesLowResolutionResponseBase parent, BoundedList<UInt16> value)
        {
            parent.Rates = value;
        }
    }
}
