/*
 * Registers message 629 with the framework by pairing the Set request and response classes with
 * field descriptors from the Get Discovery Parameters V2 message. It also supplies converters that
 * turn a Set request into a Get response and a Set response into a Get request. The request
 * carries a port, a process count and a process list, while the response carries only the port.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Utilities;
using Ixnedex.Host.MessageFramework;
using System.Collections;

namespace Ixnedex.Host.Messages.Tip
{
    internal class SetDiscoveryParametersV2Descriptor : MessageDescriptor
    {
        public SetDiscoveryParametersV2Descriptor()
            : base(typeof(SetDiscoveryParametersV2Request), typeof(SetDiscoveryParametersV2Response), (ushort)629, "SetDiscoveryParametersV2", "Set Discovery Parameters V2", "This command sets the parameters which control the discovery process", Categories.NetworkParams)
        {
        }
        /// <summary>
        /// Builds a new converter array on every read and delegates to
        /// SetDiscoveryParametersV2Request.ToGetResponse.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
				{
					new MessageConverter<SetDiscoveryParametersV2Request, GetDiscoveryParametersV2Response>("Get Discovery Parameters V2 Response", 0x274, new MessagePartConverter<SetDiscoveryParametersV2Request, GetDiscoveryParametersV2Response>(ToGetResponse))
				};
            }
        }
        /// <summary>
        /// Mirror of RequestConverters for the reply direction, delegating to
        /// SetDiscoveryParametersV2Response.ToGetRequest.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
				{
					new MessageConverter<SetDiscoveryParametersV2Response, GetDiscoveryParametersV2Request>("Get Discovery Parameters V2 Request", 0x274, new MessagePartConverter<SetDiscoveryParametersV2Response, GetDiscoveryParametersV2Request>(ToGetRequest))
				};
            }
        }
        static GetDiscoveryParametersV2Response ToGetResponse(SetDiscoveryParametersV2Request source)
        {
            return source.ToGetResponse();
        }
        static GetDiscoveryParametersV2Request ToGetRequest(SetDiscoveryParametersV2Response source)
        {
            return source.ToGetRequest();
        }
        /// <summary>
        /// Lists the count field just before the process list. GetRequestFields returns the same
        /// three fields in the same order.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { 
				new GetDiscoveryParametersV2_IDField_PortFieldDescriptor(),
				new GetDiscoveryParametersV2_Response_DiscoveryProcessesCountFieldDescriptor(),
				new GetDiscoveryParametersV2_Response_DiscoveryProcessesFieldDescriptor()
			};
        }
        /// <summary>
        /// The port alone identifies the target, and GetResponseFields likewise lists only the
        /// port.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { 
				new GetDiscoveryParametersV2_IDField_PortFieldDescriptor()
			};
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { 
				new GetDiscoveryParametersV2_IDField_PortFieldDescriptor(),
				new GetDiscoveryParametersV2_Response_DiscoveryProcessesCountFieldDescriptor(),
				new GetDiscoveryParametersV2_Response_DiscoveryProcessesFieldDescriptor()
			};
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { 
				new GetDiscoveryParametersV2_IDField_PortFieldDescriptor()
			};
        }
    }
}
