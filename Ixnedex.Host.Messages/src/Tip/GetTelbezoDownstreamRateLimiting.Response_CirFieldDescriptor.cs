/*
 * Exposes the optional Cir rate of a GetTelbezoDownstreamRateLimiting response to the message
 * framework. It works on any object derived from the response base, and its presence flag is
 * handled apart from its value.
 */
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetTelbezoDownstreamRateLimiting_Response_CirFieldDescriptor : FieldDescriptor<UInt24, GetTelbezoDownstreamRateLimitingResponseBase>
    {
        public GetTelbezoDownstreamRateLimiting_Response_CirFieldDescriptor()
            : base("Cir", "Cir", "The committed information rate for this port in Kbps")
        {
        }

        /// <summary>
        /// Optional, so the framework checks GetHasValue and SetHasValue, which map to HasCir.
        /// TelbezoDownstreamRateLimitingUtil.TryGet copies both Cir and HasCir from the response.
        /// </summary>
        public override FieldOptions Options
        {
            get { return FieldOptions.Optional; }
        }

        public override UInt24 GetValue(GetTelbezoDownstreamRateLimitingResponseBase parent)
        {
            return parent.Cir;
        }

        public override void SetValue(GetTelbezoDownstreamRateLimitingResponseBase parent, UInt24 value)
        {
            parent.Cir = value;
        }

        public override bool GetHasValue(GetTelbezoDownstreamRateLimitingResponseBase parent)
        {
            return parent.HasCir;
        }

        public override void SetHasValue(GetTelbezoDownstreamRateLimitingResponseBase parent, bool hasValue)
        {
            parent.HasCir = hasValue;
        }
    }
}
