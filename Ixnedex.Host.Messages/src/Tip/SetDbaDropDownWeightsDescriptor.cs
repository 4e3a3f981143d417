/*
 * Registers message 353 with the framework by pairing the Set request and response classes with
 * the Get message's field descriptors. It also supplies converters that turn a Set request into a
 * Get response and a Set response into a Get request. The request carries a port and weights,
 * while the response carries only the port, as the field lists below show.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class SetDbaDropDownWeightsDescriptor : MessageDescriptor
    {
        public SetDbaDropDownWeightsDescriptor()
            : base(typeof(SetDbaDropDownWeightsRequest), typeof(SetDbaDropDownWeightsResponse), (ushort)353, "SetDbaDropDownWeights", "Set DBA Drop-down Weights", "Manage ingress/DBA drop-down weights", Categories.SlaControl)
        {
        }
        /// <summary>
        /// Builds a new one-element array on every read. The delegate forwards to
        /// SetDbaDropDownWeightsRequest.ToGetResponse, so the port and weights are copied into a
        /// Get response.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
				{
					new MessageConverter<SetDbaDropDownWeightsRequest, GetDbaDropDownWeightsResponse>("Get DBA Drop-down Weights Response", 0x160, new MessagePartConverter<SetDbaDropDownWeightsRequest, GetDbaDropDownWeightsResponse>(ToGetResponse))
				};
            }
        }
        /// <summary>
        /// Mirror of RequestConverters for the reply direction: the Set response becomes a Get
        /// request that carries only the port.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
				{
					new MessageConverter<SetDbaDropDownWeightsResponse, GetDbaDropDownWeightsRequest>("Get DBA Drop-down Weights Request", 0x160, new MessagePartConverter<SetDbaDropDownWeightsResponse, GetDbaDropDownWeightsRequest>(ToGetRequest))
				};
            }
        }
        static GetDbaDropDownWeightsResponse ToGetResponse(SetDbaDropDownWeightsRequest source)
        {
            return source.ToGetResponse();
        }
        static GetDbaDropDownWeightsRequest ToGetRequest(SetDbaDropDownWeightsResponse source)
        {
            return source.ToGetRequest();
        }
        /// <summary>
        /// Lists the same two fields as GetRequestFields, because the request is the only part that
        /// carries weights.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { 
				new GetDbaDropDownWeights_IDField_PortFieldDescriptor(),
				new GetDbaDropDownWeights_Response_WeightsFieldDescriptor()
			};
        }
        /// <summary>
        /// The port is the only ID field, and SendResult in the request class checks that it
        /// matches between request and reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { 
				new GetDbaDropDownWeights_IDField_PortFieldDescriptor()
			};
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { 
				new GetDbaDropDownWeights_IDField_PortFieldDescriptor(),
				new GetDbaDropDownWeights_Response_WeightsFieldDescriptor()
			};
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { 
				new GetDbaDropDownWeights_IDField_PortFieldDescriptor()
			};
        }
    }
}
