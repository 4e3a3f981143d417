namespace Ixnedex.Host.Messages.Version1 {
    using System.Linq;
    using System.Collections.Generic;
    using Utilities;
    using Ixnedex.Host.MessageFramework;
    
    /// <summary>
    /// Manage ONU (switch) port ingress policing
    /// Message ID 204 (0x00CC)
    /// Response message sent from OLT to the host (and vice-versa)
    /// </summary>
    internal class SetOnuPortIngressPolicingDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Binds the request and response types to ID 0x00CC and the names and category that
        /// tooling shows for this command.
        /// </summary>
        public SetOnuPortIngressPolicingDescriptor() : 
                base(typeof(SetOnuPortIngressPolicingRequest),
                     typeof(SetOnuPortIngressPolicingResponse),
                     0x00CC,
                     "SetOnuPortIngressPolicing",
                     "Set ONU Port Ingress Policing",
                     "Manage ONU (switch) port ingress policing",
                     Categories.SwitchProvisioning)
        {
        }
        
        /// <summary>
        /// Validators and optional decoders for detecting response messages based
        /// on data in the actual SetOnuPortIngressPolicingRequest 
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // The converter maps the set request onto the get response with ID 0x00CB, since
                // both carry the same fields.
                return new IMessageConverter[] 
                {
                    new MessageConverter<SetOnuPortIngressPolicingRequest, GetOnuPortIngressPolicingResponse>(
                        "Get ONU Port Ingress Policing Response", 
                        0x00CB,
                        ToGetResponse)
                };
            }
        }
        
        /// <summary>
        /// Validators and optional converters for detecting response messages based
        /// on data in the actual SetOnuPortIngressPolicingResponse 
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // The set response holds only the port, so it maps onto the get request, also ID
                // 0x00CB.
                return new IMessageConverter[] 
                {
                    new MessageConverter<SetOnuPortIngressPolicingResponse, GetOnuPortIngressPolicingRequest>(
                        "Get ONU Port Ingress Policing Request", 
                        0x00CB,
                        ToGetRequest)
                };
            }
        }
        
        private static GetOnuPortIngressPolicingResponse ToGetResponse(SetOnuPortIngressPolicingRequest source)
        {
            // Static wrapper so the converter can take a method group; the copying is done by the
            // request.
            return source.ToGetResponse();
        }
        
        private static GetOnuPortIngressPolicingRequest ToGetRequest(SetOnuPortIngressPolicingResponse source)
        {
            // Static wrapper for the response converter; the copying is done by the response.
            return source.ToGetRequest();
        }
                
        /// <summary>
        /// Get all the fields that are possible to be used by this message type. 
        /// (This is the master list that would include every possible optional and conditional field for this message id)
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Full field list in wire order: port, rate units, rate count, then the
            // variable-length rates.
            return new IFieldDescriptor[]
            {
                // GetOnuPortIngressPolicing.ID field.OnuPort (32 bits)
                new GetOnuPortIngressPolicing_IDField_OnuPortFieldDescriptor(),
                
                // GetOnuPortIngressPolicing.Response.RateUnits (8 bits)
                new GetOnuPortIngressPolicing_Response_RateUnitsFieldDescriptor(),
                
                // GetOnuPortIngressPolicing.Response.RatesCount (8 bits)
                new GetOnuPortIngressPolicing_Response_RatesCountFieldDescriptor(),
                
                // GetOnuPortIngressPolicing.Response.Rates (... bits)
                new GetOnuPortIngressPolicing_Response_RatesFieldDescriptor(),
                
            };
        }

        /// <summary>
        /// Get a list of exposed fields that are part of identifying the message id
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Only the port identifies an instance; SendResult compares this same field between
            // request and reply.
            return new IFieldDescriptor[]
            {
                // GetOnuPortIngressPolicing.ID field.OnuPort (32 bits)
                new GetOnuPortIngressPolicing_IDField_OnuPortFieldDescriptor(),
                
            };
        }

        /// <summary>
        /// Get a list of fields that are part of the GetOnuPortIngressPolicingResponse message as request
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // The set request carries every field of the get response, so its list matches the
            // full list.
            return new IFieldDescriptor[]
            {
                // GetOnuPortIngressPolicing.ID field.OnuPort (32 bits)
                new GetOnuPortIngressPolicing_IDField_OnuPortFieldDescriptor(),
                
                // GetOnuPortIngressPolicing.Response.RateUnits (8 bits)
                new GetOnuPortIngressPolicing_Response_RateUnitsFieldDescriptor(),
                
                // GetOnuPortIngressPolicing.Response.RatesCount (8 bits)
                new GetOnuPortIngressPolicing_Response_RatesCountFieldDescriptor(),
                
                // GetOnuPortIngressPolicing.Response.Rates (... bits)
                new GetOnuPortIngressPolicing_Response_RatesFieldDescriptor(),
                
            };
        }
        
        /// <summary>
        /// Get a list of fields that are part of the GetOnuPortIngressPolicingRequest message as response
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The set response echoes only the port.
            return new IFieldDescriptor[]
            {
                // GetOnuPortIngressPolicing.ID field.OnuPort (32 bits)
                new GetOnuPortIngressPolicing_IDField_OnuPortFieldDescriptor(),
                
            };
        }
        
    }
}
