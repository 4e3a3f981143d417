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
	internal class GetOnuDownstreamBroadcastQueue_Response_QueuesFieldDescriptor : FieldDescriptor<BoundedList<byte>, GetOnuDownstreamBroadcastQueueResponseBase>
	{
		public GetOnuDownstreamBroadcastQueue_Response_QueuesFieldDescriptor() : base(
			"Queues",
			"Queues",
			"Downstream broadcast queue per port") { }

		public override IListFieldInfo GetListInfo()
		{
			return new ListFieldInfo<byte>(null, null, new GetOnuDownstreamBroadcastQueue_Response_QueuesCountFieldDescriptor(), null);
		}
		
		public override BoundedList<byte> GetValue(GetOnuDownstreamBroadcastQueueResponseBase parent)
		{
			return parent.Queues;
		}

		public override void SetValue(GetOnuDownstreamBroadcastQueueResponseBase parent, BoundedList<byte> value)
		{
			parent.Queues = value;
		}
	}
}
