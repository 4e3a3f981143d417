/*
 * Exposes DbaTokens for reading and writing on GetAdvancedSlaWeightsResponseBase only, since the
 * request has no such field; values go through the property and raise PropertyChanged only when
 * they change.
 */
using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    internal class GetAdvancedSlaWeights_Response_DbaTokensFieldDescriptor
        : FieldDescriptor<UInt16, GetAdvancedSlaWeightsResponseBase>
    {
        public GetAdvancedSlaWeights_Response_DbaTokensFieldDescriptor()
            : base("DbaTokens", "Dba Tokens", "DBA tokens (set to 0 to restore defaults)")
        {
        }

        public override UInt16 GetValue(GetAdvancedSlaWeightsResponseBase parent)
        {
            return parent.DbaTokens;
        }

        public override void SetValue(GetAdvancedSlaWeightsResponseBase parent, UInt16 value)
        {
            parent.DbaTokens = value;
        }
    }
}
