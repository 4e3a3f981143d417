/*
 * Registers the Set downstream rate limiting message with the message framework: its request and
 * response types, message ID 0x010D, names and category. A Set request is mapped to the matching
 * Get response, and a Set response to the matching Get request, through instance methods on those
 * classes. Each conversion is tagged with the Get message ID 0x010C. The field lists separate
 * TargetPort, the only ID field, from the Enabled, Cir and Pir settings. As a result, the request
 * lists only the settings and the response lists only TargetPort.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    class SetTelbezoDownstreamRateLimitingDescriptor : MessageDescriptor
    {

        /// <summary>
        /// The ID passed here agrees with the MessageID that both the request and the response
        /// classes return.
        /// </summary>
        public SetTelbezoDownstreamRateLimitingDescriptor()
            : base(typeof(SetTelbezoDownstreamRateLimitingRequest), typeof(SetTelbezoDownstreamRateLimitingResponse), 0x010D, "SetTelbezoDownstreamRateLimiting", "TELBEZO Set Downstream Rate Limiting",
            "Set TELBEZO ONU fast leave control", Categories.Telbezo)

        {
        }
        
        
        #region MessageConverter Get/Set and helper Methods

        /// <summary>
        /// Builds a new single-element array on each read, so a caller that changes the sequence
        /// does not affect later reads.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                IMessageConverter[] converters = 
                {
                    
new MessageConverter<SetTelbezoDownstreamRateLimitingRequest, GetTelbezoDownstreamRateLimitingResponse>(
    "TELBEZO Get Downstream Rate Limiting Response", 0x010C,
    new MessagePartConverter<SetTelbezoDownstreamRateLimitingRequest, GetTelbezoDownstreamRateLimitingResponse>(ToGetResponse)
    ),

                   
                };

                return converters;
            }
        }

        /// <summary>
        /// The reverse direction: a Set response, which holds only TargetPort, becomes a Get
        /// request for the same port.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                IMessageConverter[] converters = 
                {
                    
new MessageConverter<SetTelbezoDownstreamRateLimitingResponse, GetTelbezoDownstreamRateLimitingRequest>(
    "TELBEZO Get Downstream Rate Limiting Request", 0x010C,
    new MessagePartConverter<SetTelbezoDownstreamRateLimitingResponse, GetTelbezoDownstreamRateLimitingRequest>(ToGetRequest)
    ),

                   
                };

                return converters;
            }
        }

        /// <summary>
        /// A static adapter so a method group fits the MessagePartConverter delegate; a null source
        /// throws NullReferenceException.
        /// </summary>
        private static GetTelbezoDownstreamRateLimitingResponse ToGetResponse(SetTelbezoDownstreamRateLimitingRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetTelbezoDownstreamRateLimitingRequest ToGetRequest(SetTelbezoDownstreamRateLimitingResponse source)
        {
            return source.ToGetRequest();
        }
        #endregion


        #region Field Descriptors

        /// <summary>
        /// This method returns all the fields that make up SetTelbezoDownstreamRateLimitingRequest and its response in the right order.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {

            // TargetPort comes first as the ID field, followed by the three settings in the same
            // order as GetRequestFields.
            IFieldDescriptor[] fields = 
            {

//Start with ID Fields

new GetTelbezoDownstreamRateLimiting_IDField_TargetPortFieldDescriptor(),

//Add Response fields

new GetTelbezoDownstreamRateLimiting_Response_EnabledFieldDescriptor(),

new GetTelbezoDownstreamRateLimiting_Response_CirFieldDescriptor(),

new GetTelbezoDownstreamRateLimiting_Response_PirFieldDescriptor(),


            };

            return fields;
        }

        /// <summary>
        /// TargetPort is the single field that identifies which port a message concerns.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            IFieldDescriptor[] fields = 
            {

new GetTelbezoDownstreamRateLimiting_IDField_TargetPortFieldDescriptor(),


            };

            return fields;
        }

        /// <summary>
        /// Lists the three settings only; TargetPort is reported through GetIDFields and
        /// GetResponseFields instead.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            IFieldDescriptor[] fields = 
            {
//We need to specifically leave TargetPort which is an IDField out of the request list...

new GetTelbezoDownstreamRateLimiting_Response_EnabledFieldDescriptor(),

new GetTelbezoDownstreamRateLimiting_Response_CirFieldDescriptor(),

new GetTelbezoDownstreamRateLimiting_Response_PirFieldDescriptor(),


            };

            return fields;
        }
 
        /// <summary>
        /// Lists only TargetPort, in line with the Set response, whose Clone and ToGetRequest copy
        /// nothing else.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            IFieldDescriptor[] fields = 
            {

new GetTelbezoDownstreamRateLimiting_IDField_TargetPortFieldDescriptor(),


            };

            return fields;
        }
        #endregion
    }
}
