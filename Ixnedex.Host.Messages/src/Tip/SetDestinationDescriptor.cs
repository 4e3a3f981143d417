/*
 * Describes message 406 to the framework: its request and response types, names, category, field
 * descriptors, and converters to the matching get messages. The converters call ToGetResponse on
 * the request and ToGetRequest on the response. A set request can thus be viewed as the get reply
 * it implies, and a set reply as the get query for the same DestId. Request-side field lists hold
 * DestId, DomainId, LinksCount and Links, while the ID and response lists hold only DestId.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Tip
{
    internal class SetDestinationDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The 406 given here must match the MessageID that both the request and the response
        /// report.
        /// </summary>
        public SetDestinationDescriptor() :
            base(typeof(SetDestinationRequest),
                typeof(SetDestinationResponse),
                406,
                "SetDestination",
                "Set Destination",
                "Specifies downstream and upstream traffic rules for a set links terminating at the same ONU port",
                Categories.Domain)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Each read of this property builds new converter instances; 405 is passed
                // alongside the Get Destination label for the target message.
                return new IMessageConverter[] { 
                    new MessageConverter<SetDestinationRequest, GetDestinationResponse>("Get Destination Response", 405, ToGetResponse),
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] { 
                    new MessageConverter<SetDestinationResponse, GetDestinationRequest>("Get Destination Request", 405, ToGetRequest),
                };
            }
        }

        private static GetDestinationResponse ToGetResponse(SetDestinationRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetDestinationRequest ToGetRequest(SetDestinationResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// Returns new descriptor instances on every call, with the same entries in the same order
        /// as GetRequestFields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { 
                new SetDestination_IDField_DestIdFieldDescriptor(), 
                new SetDestination_Request_DomainIdFieldDescriptor(), 
                new SetDestination_Request_LinksCountFieldDescriptor(), 
                new SetDestination_Request_LinksFieldDescriptor(), 
            };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // DestId is the sole ID field, the same field that SendResult checks between request
            // and response.
            return new IFieldDescriptor[] {
                new SetDestination_IDField_DestIdFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { 
                new SetDestination_IDField_DestIdFieldDescriptor(), 
                new SetDestination_Request_DomainIdFieldDescriptor(), 
                new SetDestination_Request_LinksCountFieldDescriptor(), 
                new SetDestination_Request_LinksFieldDescriptor(), 
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response carries only the ID field, so nothing but DestId is exposed for
            // replies.
            return new IFieldDescriptor[] { 
                new SetDestination_IDField_DestIdFieldDescriptor(), 
            };
        }
    }
}
