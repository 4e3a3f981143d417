/*
 * Gives generic framework code access to LoopbackTestRequestParams.PayloadType through GetValue
 * and SetValue. Although the enum is typed here, Pack narrows it to a single byte, so only values
 * up to 255 survive a round trip.
 */
using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class LoopbackTestRequestParams_PayloadTypeFieldDescriptor
        : FieldDescriptor<LoopbackPayloadType, LoopbackTestRequestParams>
    {
        public LoopbackTestRequestParams_PayloadTypeFieldDescriptor()
            : base("PayloadType", "Payload Type", "Type of the frame payload")
        {
        }

        public override LoopbackPayloadType GetValue(LoopbackTestRequestParams parent)
        {
            return parent.PayloadType;
        }

        public override void SetValue(LoopbackTestRequestParams parent, LoopbackPayloadType value)
        {
            parent.PayloadType = value;
        }
    }
}
