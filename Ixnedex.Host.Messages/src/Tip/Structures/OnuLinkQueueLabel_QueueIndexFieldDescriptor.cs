/*
 * Exposes OnuLinkQueueLabel.QueueIndex to the framework as a ushort field named QueueIndex,
 * passing reads and writes straight through to the property.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;



namespace Ixnedex.Host.Messages.Tip.Structures
{
    // -- Implementation details -------------------------------------------

    internal class OnuLinkQueueLabel_QueueIndexFieldDescriptor : FieldDescriptor<ushort, OnuLinkQueueLabel>
    {
        public OnuLinkQueueLabel_QueueIndexFieldDescriptor()
            : base("QueueIndex", "Queue Index", "Queue index relative to the port")
        { }

        public override ushort GetValue(OnuLinkQueueLabel parent)
        {
            return parent.QueueIndex;
        }

        public override void SetValue(OnuLinkQueueLabel parent, ushort value)
        {
            parent.QueueIndex = value;
        }
    }

    
}
