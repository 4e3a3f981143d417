/*
 * Registers message 0x10C with the framework under the Telbezo category, binding the get request
 * and response types, names and description text. The converter properties turn a get request into
 * a 0x10D set response, and a get response into a 0x10D set request, each through a copy method on
 * the source message. The field lists are built fresh on each call. The target port is the sole ID
 * and request field, while the response list and the full list add Enabled, Cir and Pir in that
 * order.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

using TIPStructures=Ixnedex.Host.Messages.Tip.Structures;
namespace Ixnedex.Host.Messages.Tip
{
    class GetTelbezoDownstreamRateLimitingDescriptor
        : MessageDescriptor
    {
        public GetTelbezoDownstreamRateLimitingDescriptor()
            : base(typeof(GetTelbezoDownstreamRateLimitingRequest),
                   typeof(GetTelbezoDownstreamRateLimitingResponse),
                   0x10C, // 268
                   "GetTelbezoDownstreamRateLimiting",
                   "TELBEZO Get Downstream Rate Limiting",
                   "Set TELBEZO ONU fast leave control",
                   Categories.Telbezo)
        {

        }

            // Request converters
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A new array on every access; ToSetResponse carries only the target port into the
                // set response, since the get request has no other data.
                return new IMessageConverter[] {
                    new MessageConverter<GetTelbezoDownstreamRateLimitingRequest, Tip.SetTelbezoDownstreamRateLimitingResponse>("TELBEZO Set Downstream Rate Limiting Response", 0x10D, ToSetResponse),
                };
            }
        }

        // Response converters
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // ToSetRequest copies the port, Enabled, Cir and Pir from the get response into a
                // 0x10D set request.
                return new IMessageConverter[] {
                    new MessageConverter<GetTelbezoDownstreamRateLimitingResponse, Tip.SetTelbezoDownstreamRateLimitingRequest>("TELBEZO Set Downstream Rate Limiting Request", 0x10D, ToSetRequest),
                };
            }
        }

        /// <summary>
        /// Static adapter matching the converter's delegate signature; the work happens in the
        /// request's ToSetResponse.
        /// </summary>
        static private Tip.SetTelbezoDownstreamRateLimitingResponse ToSetResponse(GetTelbezoDownstreamRateLimitingRequest source)
        {
            return source.ToSetResponse();
        }

        static private Tip.SetTelbezoDownstreamRateLimitingRequest ToSetRequest(GetTelbezoDownstreamRateLimitingResponse source)
        {
            return source.ToSetRequest();
        }
        
        /// <summary>
        /// Four descriptors, the same ones GetResponseFields returns; the TargetPort descriptor is
        /// also the only entry of the ID and request lists.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            List<IFieldDescriptor> allFieldDescriptors = new List<IFieldDescriptor>();
            allFieldDescriptors.Add(new GetTelbezoDownstreamRateLimiting_IDField_TargetPortFieldDescriptor());
            allFieldDescriptors.Add(new GetTelbezoDownstreamRateLimiting_Response_EnabledFieldDescriptor());
            allFieldDescriptors.Add(new GetTelbezoDownstreamRateLimiting_Response_CirFieldDescriptor());
            allFieldDescriptors.Add(new GetTelbezoDownstreamRateLimiting_Response_PirFieldDescriptor());
            return allFieldDescriptors;
        }

        
        /// <summary>
        /// TargetPort is the ID field; SendResult on the request checks that a successful response
        /// echoes the same value.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            List<IFieldDescriptor> idFieldDescriptors = new List<IFieldDescriptor>();
            idFieldDescriptors.Add(new GetTelbezoDownstreamRateLimiting_IDField_TargetPortFieldDescriptor());
            return idFieldDescriptors;
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            List<IFieldDescriptor> requestFieldDescriptors = new List<IFieldDescriptor>();
            requestFieldDescriptors.Add(new GetTelbezoDownstreamRateLimiting_IDField_TargetPortFieldDescriptor());
            return requestFieldDescriptors;
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            List<IFieldDescriptor> responseFieldDescriptors = new List<IFieldDescriptor>();
            responseFieldDescriptors.Add(new GetTelbezoDownstreamRateLimiting_IDField_TargetPortFieldDescriptor());
            responseFieldDescriptors.Add(new GetTelbezoDownstreamRateLimiting_Response_EnabledFieldDescriptor());
            responseFieldDescriptors.Add(new GetTelbezoDownstreamRateLimiting_Response_CirFieldDescriptor());
            responseFieldDescriptors.Add(new GetTelbezoDownstreamRateLimiting_Response_PirFieldDescriptor());
            return responseFieldDescriptors;
        }
    }
}
