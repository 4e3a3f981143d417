/*
 * Registers the metadata for the ONU port ingress policing set message, ID 0xCC, in the switch
 * provisioning category. It names the request and response types and display texts, defines
 * conversions to the matching get message (0xCB), and lists the field descriptors for each side.
 * The request carries the ONU port, rate units, a rate count and the rate list. The response
 * carries only the ONU port, which is also the ID field.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class SetOnuPortIngressPolicingDescriptor : MessageDescriptor
    {
        public SetOnuPortIngressPolicingDescriptor()
            : base(typeof(SetOnuPortIngressPolicingRequest),
		 typeof(SetOnuPortIngressPolicingResponse),
                0xCC,
                "SetOnuPortIngressPolicing",
                "Set ONU Port Ingress Policing",
                "Manage ONU (switch) port ingress policing",
		Categories.SwitchProvisioning)
        {
        }

        /// <summary>
        /// Offers a conversion from a set request to a get response, since both carry the same
        /// port, units and rates; a new array is built on every access.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
	    get
	    {
                return new IMessageConverter[]{
                    new MessageConverter<SetOnuPortIngressPolicingRequest, GetOnuPortIngressPolicingResponse>(
                        "Get ONU Port Ingress Policing Response", 0xCB, ToGetResponse)};
            }
        }
        
        /// <summary>
        /// The reverse mapping turns a set response, which holds only the ONU port, into a get
        /// request for that port.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
		return new IMessageConverter[]{
                    new MessageConverter<SetOnuPortIngressPolicingResponse, GetOnuPortIngressPolicingRequest>(
                        "Get ONU Port Ingress Policing Request", 0xCB, ToGetRequest)};
	    }
        }

        /// <summary>
        /// Delegates to the request, which deep-copies the port and the rate list into a new get
        /// response.
        /// </summary>
        private static GetOnuPortIngressPolicingResponse ToGetResponse(SetOnuPortIngressPolicingRequest source)
        {
            return source.ToGetResponse();
        }

        /// <summary>
        /// Delegates to the response, which copies only its cloned port label into the new get
        /// request.
        /// </summary>
        private static GetOnuPortIngressPolicingRequest ToGetRequest(SetOnuPortIngressPolicingResponse source)
        {
            return source.ToGetRequest();
        }


        /// <summary>
        /// The field descriptors come from the get message; they can be shared because the set
        /// request has the same fields as the get response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]{
                new GetOnuPortIngressPolicing_IDField_OnuPortFieldDescriptor(),
                new GetOnuPortIngressPolicing_Response_RateUnitsFieldDescriptor(),
                new GetOnuPortIngressPolicing_Response_RatesCountFieldDescriptor(),
                new GetOnuPortIngressPolicing_Response_RatesFieldDescriptor(),
            };
        }
        /// <summary>
        /// The ONU port alone identifies the entry; SetOnuPortIngressPolicingRequest.SendResult
        /// throws IDFieldMismatchException when the response port differs from the request's.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {                                                                                                                                                                                                                                                                   
            return new IFieldDescriptor[]{
                new GetOnuPortIngressPolicing_IDField_OnuPortFieldDescriptor(),
            };                                                         
        }                                                              
                                                                       
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {                                                              
            return new IFieldDescriptor[]{
                new GetOnuPortIngressPolicing_IDField_OnuPortFieldDescriptor(),
                new GetOnuPortIngressPolicing_Response_RateUnitsFieldDescriptor(),
                new GetOnuPortIngressPolicing_Response_RatesCountFieldDescriptor(),
                new GetOnuPortIngressPolicing_Response_RatesFieldDescriptor(),
            };
        }                                                              
                                                                       
        /// <summary>
        /// The response holds only the ID field, the ONU port.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {                                                              
            return new IFieldDescriptor[]{
                new GetOnuPortIngressPolicing_IDField_OnuPortFieldDescriptor(),
            };                                                         
        }                                                              
    }                                                                  
}
