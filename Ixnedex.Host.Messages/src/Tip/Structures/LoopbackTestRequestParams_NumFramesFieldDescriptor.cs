/*
 * Exposes LoopbackTestRequestParams.NumFrames to the framework as a UInt16 field. GetValue and
 * SetValue forward to the property, so the setter's change check and PropertyChanged event still
 * apply when values are set this way.
 */
using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class LoopbackTestRequestParams_NumFramesFieldDescriptor
        : FieldDescriptor<UInt16, LoopbackTestRequestParams>
    {
        public LoopbackTestRequestParams_NumFramesFieldDescriptor()
            : base("NumFrames", "Num Frames", "Number of frames to send")
        {
        }

        public override UInt16 GetValue(LoopbackTestRequestParams parent)
        {
            return parent.NumFrames;
        }

        public override void SetValue(LoopbackTestRequestParams parent, UInt16 value)
        {
            parent.NumFrames = value;
        }
    }
}
