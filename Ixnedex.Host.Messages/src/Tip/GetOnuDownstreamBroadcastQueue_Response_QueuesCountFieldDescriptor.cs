using System.CodeDom.Compiler;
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
	internal class GetOnuDownstreamBroadcastQueue_Response_QueuesCountFieldDescriptor : FieldDescriptor<byte, GetOnuDownstreamBroadcastQueueResponseBase>
	{
		public GetOnuDownstreamBroadcastQueue_Response_QueuesCountFieldDescriptor() : base(
			"QueuesCount",
			"Queues Count",
			"Number of elements in Queues") { }
		
			public override bool CanSetValue { get { return false; } }
			
		public override byte GetValue(GetOnuDownstreamBroadcastQueueResponseBase parent)
		{
			return parent.QueuesCount;
		}

	}
}
