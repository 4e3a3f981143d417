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
	internal class GetOnuDownstreamBroadcastQueue_IDField_OnuMacFieldDescriptor : FieldDescriptor<MacAddress, GetOnuDownstreamBroadcastQueueRequestBase, GetOnuDownstreamBroadcastQueueResponseBase>
	{
		public GetOnuDownstreamBroadcastQueue_IDField_OnuMacFieldDescriptor() : base(
			"OnuMac",
			"ONU MAC",
			"ONU to configure") { }

		public override MacAddress GetValue(GetOnuDownstreamBroadcastQueueRequestBase parent)
		{
			return parent.OnuMac;
		}

		public override void SetValue(GetOnuDownstreamBroadcastQueueRequestBase parent, MacAddress value)
		{
			parent.OnuMac = value;
		}

		public override MacAddress GetValue(GetOnuDownstreamBroadcastQueueResponseBase parent)
		{
			return parent.OnuMac;
		}

		public override void SetValue(GetOnuDownstreamBroadcastQueueResponseBase parent, MacAddress value)
		{
			parent.OnuMac = value;
		}
	}
}
