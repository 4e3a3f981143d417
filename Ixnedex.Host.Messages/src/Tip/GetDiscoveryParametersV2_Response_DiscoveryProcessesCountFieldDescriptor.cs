/*
 * Exposes the number of discovery processes in a 628 response as a read-only field. CanSetValue
 * returns false and no SetValue is overridden, so the framework can show the count but not edit
 * it, and the list descriptor refers to this type as its count field.
 */
using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    #region GetDiscoveryParametersV2_Response_DiscoveryProcessesCountFieldDescriptor

    internal class GetDiscoveryParametersV2_Response_DiscoveryProcessesCountFieldDescriptor : FieldDescriptor<ushort, GetDiscoveryParametersV2ResponseBase>
    {
        public GetDiscoveryParametersV2_Response_DiscoveryProcessesCountFieldDescriptor()
            : base("DiscoveryProcessesCount", "Discovery Processes Count", "Number of elements in Discovery Processes")
        {
        }

        public override bool CanSetValue
        {
            get { return false; }
        }

        public override ushort GetValue(GetDiscoveryParametersV2ResponseBase parent)
        {
            return parent.DiscoveryProcessesCount;
        }

    }

    #endregion GetDiscoveryParametersV2_Response_DiscoveryProcessesCountFieldDescriptor
}
