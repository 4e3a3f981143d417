/*
 * Maps the PayloadLen field of LoopbackTestRequestParams onto its property for generic get and
 * set; the value is a UInt16 packed as two bytes, so it ranges from 0 to 65535.
 */
using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class LoopbackTestRequestParams_PayloadLenFieldDescriptor
        : FieldDescriptor<UInt16, LoopbackTestRequestParams>
    {
        public LoopbackTestRequestParams_PayloadLenFieldDescriptor()
            : base("PayloadLen", "Payload Len", "Length of the frame payload (in bytes)")
        {
        }

        public override UInt16 GetValue(LoopbackTestRequestParams parent)
        {
            return parent.PayloadLen;
        }

        public override void SetValue(LoopbackTestRequestParams parent, UInt16 value)
        {
            parent.PayloadLen = value;
        }
    }
}
