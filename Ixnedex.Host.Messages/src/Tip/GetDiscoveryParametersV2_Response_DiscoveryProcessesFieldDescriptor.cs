/*
 * Describes the DiscoveryProcesses list of a 628 response, and reads or replaces the whole
 * BoundedList on the parent at once.
 */
using Utilities;

using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    #region GetDiscoveryParametersV2_Response_DiscoveryProcessesFieldDescriptor

    internal class GetDiscoveryParametersV2_Response_DiscoveryProcessesFieldDescriptor : FieldDescriptor<BoundedList<DiscoveryProcess>, GetDiscoveryParametersV2ResponseBase>
    {
        public GetDiscoveryParametersV2_Response_DiscoveryProcessesFieldDescriptor()
            : base("DiscoveryProcesses", "Discovery Processes", "Discovery processes")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // Ties the list to a count descriptor, built new on every call, so the framework can
            // find the field that holds the number of elements.
            return new ListFieldInfo<DiscoveryProcess>(null, 4, new GetDiscoveryParametersV2_Response_DiscoveryProcessesCountFieldDescriptor(), null);
        }

        public override BoundedList<DiscoveryProcess> GetValue(GetDiscoveryParametersV2ResponseBase parent)
        {
            return parent.DiscoveryProcesses;
        }

        public override void SetValue(GetDiscoveryParametersV2ResponseBase parent, BoundedList<DiscoveryProcess> value)
        {
            // Replaces the parent's list reference outright, and the incoming list is not cloned.
            parent.DiscoveryProcesses = value;
        }
    }

    #endregion GetDiscoveryParametersV2_Response_DiscoveryProcessesFieldDescriptor
}
