/*
 * Describes the destination learning-control get message (ID 0x0199, Domain category) to the
 * message framework: its request and response types, names and description, and which fields
 * identify, go out with and come back in it. Two converters link it to the matching set message
 * (ID 0x019A): a get request becomes a set response, and a get response becomes a set request that
 * writes the values just read. Each property and field-list method builds new converter and
 * descriptor objects on every call.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetDestinationLearningControlDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Base arguments in order: request type, response type, message ID, name, display name,
        /// description, category.
        /// </summary>
        public GetDestinationLearningControlDescriptor() :
            base (typeof(GetDestinationLearningControlRequest),
                typeof(GetDestinationLearningControlResponse),
                0x0199,
                 "GetDestinationLearningControl",
                 "Get Destination Learning Control",
                "Specifies L2 learning limits for a Destination", 
                 Categories.Domain)
        { }

        /// <summary>
        /// The converter carries the target's display name and the set message ID 0x019A, and
        /// delegates to ToSetResponse.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] { 
                    new MessageConverter<GetDestinationLearningControlRequest,  SetDestinationLearningControlResponse>("Set Destination Learning Control Response", 0x019A, ToSetResponse) };
            }
        }

        /// <summary>
        /// Turns a read result into a set request so the limits just fetched can be edited and
        /// written back.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] { 
                    new MessageConverter<GetDestinationLearningControlResponse, SetDestinationLearningControlRequest>("Set Destination Learning Control Request", 0x019A, ToSetRequest) };
            }
        }

        /// <summary>
        /// Static adapter so the converter can hold a method group; the conversion itself lives on
        /// the request type.
        /// </summary>
        private static SetDestinationLearningControlResponse ToSetResponse(GetDestinationLearningControlRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetDestinationLearningControlRequest ToSetRequest(GetDestinationLearningControlResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// All fields: the ID field, the request-side limits and options, and the response-only
        /// entry count, here listed first, unlike in GetResponseFields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { 
                new GetDestinationLearningControl_Response_EntryCountFieldDescriptor(),
                new SetDestinationLearningControl_IDField_DestIdFieldDescriptor(),
                new SetDestinationLearningControl_Request_MinLearningEntriesFieldDescriptor(),
                new SetDestinationLearningControl_Request_MaxLearningEntriesFieldDescriptor(),
                new SetDestinationLearningControl_Request_OptionsFieldDescriptor()
                            };
        }

        /// <summary>
        /// DestId is the only ID field, so it alone identifies which destination a request or
        /// response refers to.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { 
                new SetDestinationLearningControl_IDField_DestIdFieldDescriptor()
                     };
        }

        /// <summary>
        /// A get request carries nothing beyond the destination ID.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { 
                new SetDestinationLearningControl_IDField_DestIdFieldDescriptor()
                     };
        }

        /// <summary>
        /// The response echoes the ID and adds the min and max limits, the options, and EntryCount,
        /// the one field the set message does not have.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { 
                new SetDestinationLearningControl_IDField_DestIdFieldDescriptor(),
                new SetDestinationLearningControl_Request_MinLearningEntriesFieldDescriptor(),
                new SetDestinationLearningControl_Request_MaxLearningEntriesFieldDescriptor(),
                new SetDestinationLearningControl_Request_OptionsFieldDescriptor(),
                new GetDestinationLearningControl_Response_EntryCountFieldDescriptor()
                            };
        }
    }
}
