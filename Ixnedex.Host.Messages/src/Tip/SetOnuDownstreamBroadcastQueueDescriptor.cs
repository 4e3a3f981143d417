/*
 * Describes message 152 to the message framework: its request and response classes, converters to
 * the matching message 151 objects, and the fields on each side. The Set request reuses the Get
 * response layout (a 6-byte ONU MAC, a one-byte queue count, then one byte per queue), while the
 * Set response carries only the MAC, so the field lists below borrow the Get message's field
 * descriptors.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Descriptor for the SetOnuDownstreamBroadcastQueue message.
    /// </summary>
    class SetOnuDownstreamBroadcastQueueDescriptor : MessageDescriptor
    {
        #region Constructors
        /// <summary>
        /// Create a new instance of the SetOnuDownstreamBroadcastQueueDescriptor object.
        /// </summary>
        public SetOnuDownstreamBroadcastQueueDescriptor()
            : base(typeof(SetOnuDownstreamBroadcastQueueRequest), typeof(SetOnuDownstreamBroadcastQueueResponse), 152, "SetOnuDownstreamBroadcastQueue", "Set ONU Downstream Broadcast Queue", "Changes the ONU downstream broadcast/multicast queue", Categories.OnuManagement)
        {
        }
        #endregion //Constructors

        #region Converters
        /// <summary>
        /// Gets all request converters.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Each read builds a new array; this converter turns a Set request into a message
                // 151 response with the same ONU MAC and queue list.
                return new IMessageConverter[] {
                    new MessageConverter<SetOnuDownstreamBroadcastQueueRequest, GetOnuDownstreamBroadcastQueueResponse>("Get ONU Downstream Broadcast Queue Response", 151, ToGetResponse)
                    };
            }
        }

        /// <summary>
        /// Gets all response converters.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Only the ONU MAC carries over, since the Set response holds nothing else; the
                // resulting message 151 request can read back the queues just set.
                return new IMessageConverter[] {
                    new MessageConverter<SetOnuDownstreamBroadcastQueueResponse, GetOnuDownstreamBroadcastQueueRequest>("Get ONU Downstream Broadcast Queue Request", 151, ToGetRequest)
                    };
            }
        }
        #endregion

        #region Converters
        private static GetOnuDownstreamBroadcastQueueResponse ToGetResponse(SetOnuDownstreamBroadcastQueueRequest source)
        {
            // The request's ToGetResponse clones both the MAC and the queue list, so the new
            // object shares no state with the source.
            return source.ToGetResponse();
        }
        private static GetOnuDownstreamBroadcastQueueRequest ToGetRequest(SetOnuDownstreamBroadcastQueueResponse source)
        {
            // ToGetRequest copies a clone of OnuMac into a fresh request.
            return source.ToGetRequest();
        }
        #endregion

        #region Fields
        /// <summary>
        /// Gets all fields for the request and response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // The order follows the packed layout; a request with 3 queues packs to 6 + 1 + 3 = 10
            // bytes.
            return new IFieldDescriptor[]{
            new GetOnuDownstreamBroadcastQueue_IDField_OnuMacFieldDescriptor(),
			new GetOnuDownstreamBroadcastQueue_Response_QueuesCountFieldDescriptor(),
			new GetOnuDownstreamBroadcastQueue_Response_QueuesFieldDescriptor()
            };
        }

        /// <summary>
        /// Gets all fields for the id portion of the messages.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // The ONU MAC is the only ID field; SendResult throws IDFieldMismatchException when a
            // successful response's MAC differs from the request's.
            return new IFieldDescriptor[]{
                new GetOnuDownstreamBroadcastQueue_IDField_OnuMacFieldDescriptor(),
            };
        }

        /// <summary>
        /// Gets all fields for the request.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // Same three fields as GetAllFields, because the request carries every field.
            return new IFieldDescriptor[]{
                new GetOnuDownstreamBroadcastQueue_IDField_OnuMacFieldDescriptor(),
                new GetOnuDownstreamBroadcastQueue_Response_QueuesCountFieldDescriptor(),
			    new GetOnuDownstreamBroadcastQueue_Response_QueuesFieldDescriptor()
            };
        }

        /// <summary>
        /// Gets all fields for the response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response packs to just the 6-byte MAC.
            return new IFieldDescriptor[]{
                new GetOnuDownstreamBroadcastQueue_IDField_OnuMacFieldDescriptor(),
            };
        }

        #endregion //Fields
    }
}
