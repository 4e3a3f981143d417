using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Net.Mime;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Persistent;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	[GeneratedCode("Msdk_tool", "1.1.0.0")]
	internal class GetOnuDownstreamBroadcastQueueDescriptor : MessageDescriptor
	{
		public GetOnuDownstreamBroadcastQueueDescriptor() : base(
			// Types
			typeof (GetOnuDownstreamBroadcastQueueRequest),
			typeof (GetOnuDownstreamBroadcastQueueResponse),
			
			// Message ID
			0x0097,
			
			// Names
			"GetOnuDownstreamBroadcastQueue",
			"Get ONU Downstream Broadcast Queue",
			"Changes the ONU downstream broadcast/multicast queue",
			
			// MessageCategory
			Categories.OnuManagement
			) {}
		
		
		// Request Converters
		public override IEnumerable<IMessageConverter> RequestConverters { get {
			return new IMessageConverter[] {
				// Set ONU Downstream Broadcast Queue Response
				new MessageConverter<GetOnuDownstreamBroadcastQueueRequest, SetOnuDownstreamBroadcastQueueResponse>(
					"Set ONU Downstream Broadcast Queue Response", 0x0098, ToSetResponse),
				};
		} }
		
		// Response Converters
		public override IEnumerable<IMessageConverter> ResponseConverters { get {
			return new IMessageConverter[] {
				// Set ONU Downstream Broadcast Queue Request
				new MessageConverter<GetOnuDownstreamBroadcastQueueResponse, SetOnuDownstreamBroadcastQueueRequest>(
					"Set ONU Downstream Broadcast Queue Request", 0x0098, ToSetRequest),
				};
		} }
		
		private static SetOnuDownstreamBroadcastQueueResponse ToSetResponse(GetOnuDownstreamBroadcastQueueRequest source)
		{
			return source.ToSetResponse();
		}
		
		private static SetOnuDownstreamBroadcastQueueRequest ToSetRequest(GetOnuDownstreamBroadcastQueueResponse source)
		{
			return source.ToSetRequest();
		}

		// All Fields
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] {
				new GetOnuDownstreamBroadcastQueue_IDField_OnuMacFieldDescriptor(),
				new GetOnuDownstreamBroadcastQueue_Response_QueuesCountFieldDescriptor(),
				new GetOnuDownstreamBroadcastQueue_Response_QueuesFieldDescriptor(),
				};
		}
		
		// ID Fields Only
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] {
				new GetOnuDownstreamBroadcastQueue_IDField_OnuMacFieldDescriptor(),
				};
		}
		
		// Request Fields
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {
				new GetOnuDownstreamBroadcastQueue_IDField_OnuMacFieldDescriptor(),
				};
		}
		
		// Response Fields
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] {
				new GetOnuDownstreamBroadcastQueue_IDField_OnuMacFieldDescriptor(),
				new GetOnuDownstreamBroadcastQueue_Response_QueuesCountFieldDescriptor(),
				new GetOnuDownstreamBroadcastQueue_Response_QueuesFieldDescriptor(),
				};
		}
	}
}
