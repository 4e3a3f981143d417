/*
 * Gives the framework access to the Rates list of the response base, a field that exists only on
 * the response side.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    class GetDbaPollingIntervalHighResolution_Response_RatesFieldDescriptor
        : FieldDescriptor<BoundedList<ushort>, GetDbaPollingIntervalHighResolutionResponseBase>
    {
        public GetDbaPollingIntervalHighResolution_Response_RatesFieldDescriptor()            
            : base("Rates", "Rates", "Polling rate for level [N] (one per level, x65.5us)")
        {

        }

        public override IListFieldInfo GetListInfo()
        {
            // Both bounds are 8, so the list holds exactly eight entries, the same bounds
            // DbaPollingIntervalHighResolutionUtil gives its own Rates list.
            return new ListFieldInfo<ushort>(8, 8, null, null);
        }

        public override BoundedList<ushort> GetValue(GetDbaPollingIntervalHighResolutionResponseBase parent)
        {
            return parent.Rates;
        }

        public override void SetValue(GetDbaPollingIntervalHighResolutionResponseBase parent, BoundedList<ushort> value)
        {
            parent.Rates = value;
        }
    }
}
