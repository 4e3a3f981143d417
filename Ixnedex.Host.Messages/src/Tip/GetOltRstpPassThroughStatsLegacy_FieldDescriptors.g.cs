using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	internal class GetOltRstpPassThroughStatsLegacy_IDField_TargetFieldDescriptor : FieldDescriptor<PortLabel, GetOltRstpPassThroughStatsLegacyRequest, GetOltRstpPassThroughStatsLegacyResponse>
	{
		public GetOltRstpPassThroughStatsLegacy_IDField_TargetFieldDescriptor()
			: base("Target", "Target", "Target OLT port") {}

		public override PortLabel GetValue(GetOltRstpPassThroughStatsLegacyRequest parent)
		{
			return parent.Target;
		}
		public override void SetValue(GetOltRstpPassThroughStatsLegacyRequest parent, PortLabel value)
		{
			parent.Target = value;
		}

		public override PortLabel GetValue(GetOltRstpPassThroughStatsLegacyResponse parent)
		{
			return parent.Target;
		}
		public override void SetValue(GetOltRstpPassThroughStatsLegacyResponse parent, PortLabel value)
		{
			parent.Target = value;
		}
	}

	internal class GetOltRstpPassThroughStatsLegacy_Request_ResetOnReadFieldDescriptor : FieldDescriptor<bool, GetOltRstpPassThroughStatsLegacyRequest>
	{
		public GetOltRstpPassThroughStatsLegacy_Request_ResetOnReadFieldDescriptor()
			: base("ResetOnRead", "Reset On Read", "Set to reset stats after read") {}

		public override bool GetValue(GetOltRstpPassThroughStatsLegacyRequest parent)
		{
			return parent.ResetOnRead;
		}
		public override void SetValue(GetOltRstpPassThroughStatsLegacyRequest parent, bool value)
		{
			parent.ResetOnRead = value;
		}
	}

	internal class GetOltRstpPassThroughStatsLegacy_Response_ParamFieldDescriptor : FieldDescriptor<PassThroughStatsParams, GetOltRstpPassThroughStatsLegacyResponse>
	{
		public GetOltRstpPassThroughStatsLegacy_Response_ParamFieldDescriptor()
			: base("Param", "Param", "RSTP statistics body") {}

		public override PassThroughStatsParams GetValue(GetOltRstpPassThroughStatsLegacyResponse parent)
		{
			return parent.Param;
		}
		public override void SetValue(GetOltRstpPassThroughStatsLegacyResponse parent, PassThroughStatsParams value)
		{
			parent.Param = value;
		}
	}
}
