/*
 * Maps the TargetPort of the 0x10C request and response base types to one descriptor, which the
 * message descriptor lists as the sole ID field.
 */
using Utilities;
using Ixnedex.Host.MessageFramework;

using TIPStructures=Ixnedex.Host.Messages.Tip.Structures;
namespace Ixnedex.Host.Messages.Tip
{
    class GetTelbezoDownstreamRateLimiting_IDField_TargetPortFieldDescriptor
        : FieldDescriptor<TIPStructures.TelbezoOnuPortLabelBase, GetTelbezoDownstreamRateLimitingRequestBase, GetTelbezoDownstreamRateLimitingResponseBase>
    {
        public GetTelbezoDownstreamRateLimiting_IDField_TargetPortFieldDescriptor()            
            : base("TargetPort", "Target Port", "Target ONU port")
        {

        }

        public override TIPStructures.TelbezoOnuPortLabelBase GetValue(GetTelbezoDownstreamRateLimitingRequestBase parent)
        {
            return parent.TargetPort;
        }

        /// <summary>
        /// Writes go through the TargetPort property, so null throws ArgumentNullException and
        /// assigning the instance already held raises no PropertyChanged.
        /// </summary>
        public override void SetValue(GetTelbezoDownstreamRateLimitingRequestBase parent, TIPStructures.TelbezoOnuPortLabelBase value)
        {
            parent.TargetPort = value;
        }

        /// <summary>
        /// The response overloads behave the same way on the response base type.
        /// </summary>
        public override TIPStructures.TelbezoOnuPortLabelBase GetValue(GetTelbezoDownstreamRateLimitingResponseBase parent)
        {
            return parent.TargetPort;
        }

        public override void SetValue(GetTelbezoDownstreamRateLimitingResponseBase parent, TIPStructures.TelbezoOnuPortLabelBase value)
        {
            parent.TargetPort = value;
        }
    }
}
