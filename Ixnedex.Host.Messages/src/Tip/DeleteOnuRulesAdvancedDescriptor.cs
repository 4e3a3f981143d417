/*
 * Describes message 184, which pairs DeleteOnuRulesAdvancedRequest with
 * DeleteOnuRulesAdvancedResponse and links it to messages 182 and 183 through converters. The
 * request converters turn a delete request into a Get response (182) or a Set request (183). The
 * response converters turn a delete response into a Get request or a Set response. Each conversion
 * is a static method that forwards to the matching To... method on the source object. The field
 * lists reuse descriptor classes named for the Get message: the request carries the port, flags,
 * rule count and rules, while the response and the ID set carry only the port.
 */
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;
				using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal class DeleteOnuRulesAdvancedDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The number 184 passed here must agree with the MessageID that the request and response
        /// classes hard-code, since both return the same value.
        /// </summary>
        public DeleteOnuRulesAdvancedDescriptor() 
            : base(typeof(DeleteOnuRulesAdvancedRequest), typeof(DeleteOnuRulesAdvancedResponse), (ushort)184, "DeleteOnuRulesAdvanced", "Delete ONU Rules, Advanced", "Manage ONU rules", Categories.Classification)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A new array and new converter objects are built on every read of this property,
                // so callers share no converter instances.
                return new IMessageConverter[]
                {
                    new MessageConverter<DeleteOnuRulesAdvancedRequest, GetOnuRulesAdvancedResponse>("Get ONU Rules, Advanced Response", (ushort)182, ToGetResponse),
                    new MessageConverter<DeleteOnuRulesAdvancedRequest, SetOnuRulesAdvancedRequest>("Set ONU Rules, Advanced Request", (ushort)183, ToSetRequest),
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<DeleteOnuRulesAdvancedResponse, GetOnuRulesAdvancedRequest>("Get ONU Rules, Advanced Request", (ushort)182, ToGetRequest),
                    new MessageConverter<DeleteOnuRulesAdvancedResponse, SetOnuRulesAdvancedResponse>("Set ONU Rules, Advanced Response", (ushort)183, ToSetResponse),
                };
            }
        }

        private static GetOnuRulesAdvancedResponse ToGetResponse(DeleteOnuRulesAdvancedRequest source)
        {
            return source.ToGetResponse();
        }

        private static SetOnuRulesAdvancedRequest ToSetRequest(DeleteOnuRulesAdvancedRequest source)
        {
            return source.ToSetRequest();
        }

        private static GetOnuRulesAdvancedRequest ToGetRequest(DeleteOnuRulesAdvancedResponse source)
        {
            return source.ToGetRequest();
        }

        private static SetOnuRulesAdvancedResponse ToSetResponse(DeleteOnuRulesAdvancedResponse source)
        {
            return source.ToSetResponse();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                                    new GetOnuRulesAdvanced_IDField_OnuPortFieldDescriptor(), 
                                    new GetOnuRulesAdvanced_Response_FlagsFieldDescriptor(), 
                                    new GetOnuRulesAdvanced_Response_RulesCountFieldDescriptor(), 
                                    new GetOnuRulesAdvanced_Response_RulesFieldDescriptor(), 
            };
        }

        /// <summary>
        /// OnuPort is the only ID field, and it is the same field that SendResult compares after a
        /// successful send.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                                    new GetOnuRulesAdvanced_IDField_OnuPortFieldDescriptor(), 
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                                    new GetOnuRulesAdvanced_IDField_OnuPortFieldDescriptor(), 
                                    new GetOnuRulesAdvanced_Response_FlagsFieldDescriptor(), 
                                    new GetOnuRulesAdvanced_Response_RulesCountFieldDescriptor(), 
                                    new GetOnuRulesAdvanced_Response_RulesFieldDescriptor(), 
            };
        }

        /// <summary>
        /// The response lists only the port. This matches DeleteOnuRulesAdvancedResponse, which
        /// derives from the Get request base rather than the Get response base.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                                    new GetOnuRulesAdvanced_IDField_OnuPortFieldDescriptor(), 
            };
        }
    }
}
