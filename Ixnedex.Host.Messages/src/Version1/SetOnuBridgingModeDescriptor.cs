namespace Ixnedex.Host.Messages.Version1 {
    using System.Linq;
    using System.Collections.Generic;
    using Utilities;
    using Ixnedex.Host.MessageFramework;
    
    /// <summary>
    /// Onu bridging mode
    /// Message ID 49 (0x0031)
    /// Response message sent from OLT to the host (and vice-versa)
    /// </summary>
    internal class SetOnuBridgingModeDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Binds request and response types to ID 0x0031 under the Classification category.
        /// </summary>
        public SetOnuBridgingModeDescriptor() : 
                base(typeof(SetOnuBridgingModeRequest),
                     typeof(SetOnuBridgingModeResponse),
                     0x0031,
                     "SetOnuBridgingMode",
                     "Set ONU Bridging Mode",
                     "Onu bridging mode",
                     Categories.Classification)
        {
        }
        
        /// <summary>
        /// Validators and optional decoders for detecting response messages based
        /// on data in the actual SetOnuBridgingModeRequest 
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // The set request has every get response field, so it maps onto the get response
                // with ID 0x0030.
                return new IMessageConverter[] 
                {
                    new MessageConverter<SetOnuBridgingModeRequest, GetOnuBridgingModeResponse>(
                        "Get ONU Bridging Mode Response", 
                        0x0030,
                        ToGetResponse)
                };
            }
        }
        
        /// <summary>
        /// Validators and optional converters for detecting response messages based
        /// on data in the actual SetOnuBridgingModeResponse 
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // The set response holds only the port, so it maps onto the get request, also
                // 0x0030.
                return new IMessageConverter[] 
                {
                    new MessageConverter<SetOnuBridgingModeResponse, GetOnuBridgingModeRequest>(
                        "Get ONU Bridging Mode Request", 
                        0x0030,
                        ToGetRequest)
                };
            }
        }
        
        private static GetOnuBridgingModeResponse ToGetResponse(SetOnuBridgingModeRequest source)
        {
            // Static wrapper for use as a method group; copying is done by the request.
            return source.ToGetResponse();
        }
        
        private static GetOnuBridgingModeRequest ToGetRequest(SetOnuBridgingModeResponse source)
        {
            // Static wrapper for the response converter.
            return source.ToGetRequest();
        }
                
        /// <summary>
        /// Get all the fields that are possible to be used by this message type. 
        /// (This is the master list that would include every possible optional and conditional field for this message id)
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Fields in wire order; MinLearnLimit is listed even though legacy replies may leave
            // it out.
            return new IFieldDescriptor[]
            {
                // GetOnuBridgingMode.ID field.Port (64 bits)
                new GetOnuBridgingMode_IDField_PortFieldDescriptor(),
                
                // GetOnuBridgingMode.Response.LearnLimit (16 bits)
                new GetOnuBridgingMode_Response_LearnLimitFieldDescriptor(),
                
                // GetOnuBridgingMode.Response.AgeLimit (16 bits)
                new GetOnuBridgingMode_Response_AgeLimitFieldDescriptor(),
                
                // GetOnuBridgingMode.Response.FwMode (8 bits)
                new GetOnuBridgingMode_Response_FwModeFieldDescriptor(),
                
                // GetOnuBridgingMode.Response.MinLearnLimit (16 bits)
                new GetOnuBridgingMode_Response_MinLearnLimitFieldDescriptor(),
                
            };
        }

        /// <summary>
        /// Get a list of exposed fields that are part of identifying the message id
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // The port alone identifies an instance and is what SendResult compares.
            return new IFieldDescriptor[]
            {
                // GetOnuBridgingMode.ID field.Port (64 bits)
                new GetOnuBridgingMode_IDField_PortFieldDescriptor(),
                
            };
        }

        /// <summary>
        /// Get a list of fields that are part of the GetOnuBridgingModeResponse message as request
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // The request carries the full get response field set.
            return new IFieldDescriptor[]
            {
                // GetOnuBridgingMode.ID field.Port (64 bits)
                new GetOnuBridgingMode_IDField_PortFieldDescriptor(),
                
                // GetOnuBridgingMode.Response.LearnLimit (16 bits)
                new GetOnuBridgingMode_Response_LearnLimitFieldDescriptor(),
                
                // GetOnuBridgingMode.Response.AgeLimit (16 bits)
                new GetOnuBridgingMode_Response_AgeLimitFieldDescriptor(),
                
                // GetOnuBridgingMode.Response.FwMode (8 bits)
                new GetOnuBridgingMode_Response_FwModeFieldDescriptor(),
                
                // GetOnuBridgingMode.Response.MinLearnLimit (16 bits)
                new GetOnuBridgingMode_Response_MinLearnLimitFieldDescriptor(),
                
            };
        }
        
        /// <summary>
        /// Get a list of fields that are part of the GetOnuBridgingModeRequest message as response
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response echoes only the port.
            return new IFieldDescriptor[]
            {
                // GetOnuBridgingMode.ID field.Port (64 bits)
                new GetOnuBridgingMode_IDField_PortFieldDescriptor(),
                
            };
        }
        
    }
}
