/*
 * Exposes the UInt16 Timeout of any GetLoopbackTimeoutResponseBase through the framework's field
 * interface, reading and writing the property directly; per its description, a value of 50 means
 * 50 × 100 ms = 5 seconds.
 */
using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    internal class GetLoopbackTimeout_Response_TimeoutFieldDescriptor : FieldDescriptor<UInt16, GetLoopbackTimeoutResponseBase>
    {
        public GetLoopbackTimeout_Response_TimeoutFieldDescriptor()
            : base("Timeout", "Timeout", "Time to wait before automatically disabling loopback. Units of 100ms")
        {
        }

        public override UInt16 GetValue(GetLoopbackTimeoutResponseBase parent)
        {
            return parent.Timeout;
        }

        public override void SetValue(GetLoopbackTimeoutResponseBase parent, UInt16 value)
        {
            parent.Timeout = value;
        }
    }

    
}
