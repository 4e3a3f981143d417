using System;
#if !SILVERLIGHT
#endif
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1.Enumerations;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.Messages.Version1.Converters;

namespace Ixnedex.Host.Messages.Version1
{
	internal class GetAdvancedSlaWeights_Response_MinTokensFieldDescriptor : FieldDescriptor<UInt16, GetAdvancedSlaWeightsResponseBase>
	{
		public GetAdvancedSlaWeights_Response_MinTokensFieldDescriptor() : base("MinTokens", "Min Tokens", "Scheduler min-tokens (set to 0 to restore defaults)") { }
		public override UInt16 GetValue(GetAdvancedSlaWeightsResponseBase parent) { return parent.MinTokens; }
		public override void SetValue(GetAdvancedSlaWeightsResponseBase parent, UInt16 value) { parent.MinTokens = value; }
	}

	internal class GetAdvancedSlaWeights_Response_MaxTokensFieldDescriptor : FieldDescriptor<UInt16, GetAdvancedSlaWeightsResponseBase>
	{
		public GetAdvancedSlaWeights_Response_MaxTokensFieldDescriptor() : base("MaxTokens", "Max Tokens", "Scheduler max-tokens (set to 0 to restore defaults)") { }
		public override UInt16 GetValue(GetAdvancedSlaWeightsResponseBase parent) { return parent.MaxTokens; }
		public override void SetValue(GetAdvancedSlaWeightsResponseBase parent, UInt16 value) { parent.MaxTokens = value; }
	}

	internal class GetAdvancedSlaWeights_Response_ForceReportFieldDescriptor : FieldDescriptor<Boolean, GetAdvancedSlaWeightsResponseBase>
	{
		public GetAdvancedSlaWeights_Response_ForceReportFieldDescriptor() : base("ForceReport", "Force Report", "Force a report on each grant") { }
		public override Boolean GetValue(GetAdvancedSlaWeightsResponseBase parent) { return parent.ForceReport; }
		public override void SetValue(GetAdvancedSlaWeightsResponseBase parent, Boolean value) { parent.ForceReport = value; }
	}
}
