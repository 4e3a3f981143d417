/*
 * Exposes the response-only Enabled flag of message 0x10C to the framework; it has no request-side
 * accessors, since the request carries only the port.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    class GetTelbezoDownstreamRateLimiting_Response_EnabledFieldDescriptor
        : FieldDescriptor<bool, GetTelbezoDownstreamRateLimitingResponseBase>
    {
        public GetTelbezoDownstreamRateLimiting_Response_EnabledFieldDescriptor()            
            : base("Enabled", "Enabled", "Whether or not downstream rate limiting is enabled on this port")
        {

        }

        public override bool GetValue(GetTelbezoDownstreamRateLimitingResponseBase parent)
        {
            return parent.Enabled;
        }

        /// <summary>
        /// The property raises PropertyChanged only when the value actually changes.
        /// </summary>
        public override void SetValue(GetTelbezoDownstreamRateLimitingResponseBase parent, bool value)
        {
            parent.Enabled = value;
        }
    }
}
