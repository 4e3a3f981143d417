/*
 * Describes message 151 to the message framework: it binds the request and response types to that
 * ID with names and a category, and lists the field descriptors that expose each part's values. It
 * also supplies converters that turn a read exchange into the matching write message, ID 152. The
 * request side maps to a Set response carrying only the ONU MAC. The response side maps to a Set
 * request carrying the MAC and the queue list, so a read result can be sent back as a write.
 */
using System.Collections.Generic;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Version1 {

	internal class GetOnuDownstreamBroadcastQueueDescriptor : MessageDescriptor {

		public GetOnuDownstreamBroadcastQueueDescriptor () : base (typeof(GetOnuDownstreamBroadcastQueueRequest), typeof(GetOnuDownstreamBroadcastQueueResponse), (ushort) 151, "GetOnuDownstreamBroadcastQueue", "Get ONU Downstream Broadcast Queue", "Changes the ONU downstream broadcast/multicast queue", Categories.OnuManagement) {
			//empty
		}

		/// <summary>
		/// Each access builds a new converter array, and the converter delegates to ToSetResponse
		/// below.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters {
			get {
				return new IMessageConverter[] {
						new MessageConverter<GetOnuDownstreamBroadcastQueueRequest, SetOnuDownstreamBroadcastQueueResponse> (
								"Set ONU Downstream Broadcast Queue Response",
								(ushort) 152,
								new MessagePartConverter<GetOnuDownstreamBroadcastQueueRequest, SetOnuDownstreamBroadcastQueueResponse> (
										ToSetResponse))
						};
			}
		}

		/// <summary>
		/// Fed a Get response, this converter yields a Set request with the same MAC and queues,
		/// ready to be sent as message 152.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters {
			get {
				return new IMessageConverter[] {
						new MessageConverter<GetOnuDownstreamBroadcastQueueResponse, SetOnuDownstreamBroadcastQueueRequest> (
								"Set ONU Downstream Broadcast Queue Request",
								(ushort) 152,
								new MessagePartConverter<GetOnuDownstreamBroadcastQueueResponse, SetOnuDownstreamBroadcastQueueRequest> (
										ToSetRequest))
						};
			}
		}

		private static SetOnuDownstreamBroadcastQueueResponse ToSetResponse (GetOnuDownstreamBroadcastQueueRequest	source) {
			return source.ToSetResponse ();
		}

		private static SetOnuDownstreamBroadcastQueueRequest ToSetRequest (GetOnuDownstreamBroadcastQueueResponse	source) {
			return source.ToSetRequest ();
		}

		/// <summary>
		/// Lists every field once. The count field is read-only and follows the queue list.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields () {
			return new IFieldDescriptor[] 
				{
				new GetOnuDownstreamBroadcastQueue_IDField_OnuMacFieldDescriptor (), 
				new GetOnuDownstreamBroadcastQueue_Response_QueuesCountFieldDescriptor (), 
				new GetOnuDownstreamBroadcastQueue_Response_QueuesFieldDescriptor ()
				}
			; 
		}

		/// <summary>
		/// The MAC is the only ID field, and it is the value the request's SendResult compares
		/// between request and reply.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields () {
			return new IFieldDescriptor[] {
				new GetOnuDownstreamBroadcastQueue_IDField_OnuMacFieldDescriptor ()
			};
		}

		/// <summary>
		/// The request carries only the MAC, so the MAC is its one field.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields () {
			return new IFieldDescriptor[] {
				new GetOnuDownstreamBroadcastQueue_IDField_OnuMacFieldDescriptor ()
			};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields () {
			return new IFieldDescriptor[] {
				new GetOnuDownstreamBroadcastQueue_IDField_OnuMacFieldDescriptor (),
				new GetOnuDownstreamBroadcastQueue_Response_QueuesCountFieldDescriptor (), 
				new GetOnuDownstreamBroadcastQueue_Response_QueuesFieldDescriptor ()
			};
		}
	}
}
