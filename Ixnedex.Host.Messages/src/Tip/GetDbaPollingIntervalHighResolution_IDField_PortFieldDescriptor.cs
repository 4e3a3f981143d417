/*
 * Lets the framework read and write the Port of both GetDbaPollingIntervalHighResolution base
 * types through one descriptor, so the port can serve as the shared ID field of request and
 * response.
 */
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    class GetDbaPollingIntervalHighResolution_IDField_PortFieldDescriptor
        : FieldDescriptor<PortLabel, GetDbaPollingIntervalHighResolutionRequestBase, GetDbaPollingIntervalHighResolutionResponseBase>
    {
        public GetDbaPollingIntervalHighResolution_IDField_PortFieldDescriptor()            
            : base("Port", "Port", "OLT EPON port to control")
        {

        }

        public override PortLabel GetValue(GetDbaPollingIntervalHighResolutionRequestBase parent)
        {
            return parent.Port;
        }

        public override void SetValue(GetDbaPollingIntervalHighResolutionRequestBase parent, PortLabel value)
        {
            parent.Port = value;
        }

        /// <summary>
        /// The response overloads do the same as the request ones; any checks on the value are left
        /// to each type's Port property.
        /// </summary>
        public override PortLabel GetValue(GetDbaPollingIntervalHighResolutionResponseBase parent)
        {
            return parent.Port;
        }

        public override void SetValue(GetDbaPollingIntervalHighResolutionResponseBase parent, PortLabel value)
        {
            parent.Port = value;
        }
    }
}
