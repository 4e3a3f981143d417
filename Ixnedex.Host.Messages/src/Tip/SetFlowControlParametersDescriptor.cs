/*
 * Describes the SetFlowControlParameters message pair, ID 0x000F, to the message framework: the
 * classes that carry the request and response, their display names and category, and how each maps
 * onto the Get message with ID 0x000E. The set request has the same fields as the get response,
 * and the set response has the same fields as the get request. That is why the converters only
 * copy values across and the field lists reuse the Get message's field descriptors.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    

    
    /// <summary>
    /// Message descriptor for SetFlowControlParameters messages.
    /// </summary>
    internal class SetFlowControlParametersDescriptor : MessageDescriptor
    {
        /// <summary>
        /// All of the metadata goes to the base constructor, and this class adds no fields of its
        /// own.
        /// </summary>
        public SetFlowControlParametersDescriptor()
            : base(
                requestType: typeof(SetFlowControlParametersRequest),
                responseType: typeof(SetFlowControlParametersResponse),
                messageID: 0x000F,
                shortName: "SetFlowControlParameters",
                longName: "Set Flow Control Parameters",
                description: "Manage OLT flow control parameters",
                category: Categories.PortManagement
            )
        { }

        /// <summary>
        /// Gets request converters to other messages.
        /// </summary>
        /// <value>The request converters.</value>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A new array is built on every read, so callers get fresh converter and field
                // descriptor instances each time, and the field lists below work the same way.
                return new IMessageConverter[] {
                    new MessageConverter<SetFlowControlParametersRequest, GetFlowControlParametersResponse>(
                        name: "Get Flow Control Parameters Response",
                        linkedMessageID: 0x000E,
                        converter: ToGetResponse
                    ),
                };
            }
        }

        /// <summary>
        /// Gets response converters to other messages.
        /// </summary>
        /// <value>The responset converters.</value>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {
                    new MessageConverter<SetFlowControlParametersResponse, GetFlowControlParametersRequest>(
                        name: "Get Flow Control Parameters Request",
                        linkedMessageID: 0x000E,
                        converter: ToGetRequest
                    ),
                };
            }
        }

        private static GetFlowControlParametersResponse ToGetResponse(SetFlowControlParametersRequest source)
        {
            // Copies a clone of Port plus QueueSize, HighWm and LowLm, so the Get response does
            // not share the Port object with the request.
            return source.ToGetResponse();
        }

        private static GetFlowControlParametersRequest ToGetRequest(SetFlowControlParametersResponse source)
        {
            // Only Port is carried over, because the set response holds nothing else, and the new
            // Get request gets a clone of it.
            return source.ToGetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Port is the ID field that SendResult compares between request and response, and the
            // other three are the values being set.
            return new IFieldDescriptor[] { 
                new GetFlowControlParameters_IDField_PortFieldDescriptor() ,
                new GetFlowControlParameters_Response_QueueSizeFieldDescriptor() ,
                new GetFlowControlParameters_Response_HighWmFieldDescriptor() ,
                new GetFlowControlParameters_Response_LowLmFieldDescriptor() 
            };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { 
                new GetFlowControlParameters_IDField_PortFieldDescriptor() 
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // This matches the full list, because the set request carries every field.
            return new IFieldDescriptor[] { 
                new GetFlowControlParameters_IDField_PortFieldDescriptor() ,
                new GetFlowControlParameters_Response_QueueSizeFieldDescriptor() ,
                new GetFlowControlParameters_Response_HighWmFieldDescriptor() ,
                new GetFlowControlParameters_Response_LowLmFieldDescriptor() 
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response echoes only the Port ID field, matching
            // SetFlowControlParametersResponse, whose Clone copies just Port.
            return new IFieldDescriptor[] { 
                new GetFlowControlParameters_IDField_PortFieldDescriptor() 
            };
        }
    }
}
