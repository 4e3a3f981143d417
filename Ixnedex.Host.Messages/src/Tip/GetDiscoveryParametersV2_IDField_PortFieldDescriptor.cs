/*
 * Lets the framework read and write the Port ID field on both the request and response sides of
 * message 628 through one descriptor. The descriptor lists it in every one of its field groups.
 */
using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    #region GetDiscoveryParametersV2_IDField_PortFieldDescriptor

    internal class GetDiscoveryParametersV2_IDField_PortFieldDescriptor : FieldDescriptor<PortLabel, GetDiscoveryParametersV2RequestBase, GetDiscoveryParametersV2ResponseBase>
    {
        public GetDiscoveryParametersV2_IDField_PortFieldDescriptor()
            : base("Port", "Port", "OLT EPON port to control")
        {
        }

        public override PortLabel GetValue(GetDiscoveryParametersV2RequestBase parent)
        {
            return parent.Port;
        }

        /// <summary>
        /// Assigns the value as given, with no clone, unlike the Clone and converter methods, which
        /// copy Port.
        /// </summary>
        public override void SetValue(GetDiscoveryParametersV2RequestBase parent, PortLabel value)
        {
            parent.Port = value;
        }

        public override PortLabel GetValue(GetDiscoveryParametersV2ResponseBase parent)
        {
            return parent.Port;
        }

        public override void SetValue(GetDiscoveryParametersV2ResponseBase parent, PortLabel value)
        {
            parent.Port = value;
        }
    }

    #endregion GetDiscoveryParametersV2_IDField_PortFieldDescriptor
}
