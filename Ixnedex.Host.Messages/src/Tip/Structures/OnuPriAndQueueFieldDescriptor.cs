/*
 * Provides get and set access to OnuPriAndQueue's two bytes through the public properties. Every
 * write therefore raises PropertyChanged only on a real change.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class OnuPriAndQueue_PriFieldDescriptor : FieldDescriptor<byte, OnuPriAndQueue>
    {
        public OnuPriAndQueue_PriFieldDescriptor()
            : base("Pri", "Pri", "Priority value in the frame")
        {
        }

        public override byte GetValue(OnuPriAndQueue parent)
        {
            return parent.Pri;
        }

        /// <summary>
        /// Any byte from 0 to 255 is accepted.
        /// </summary>
        public override void SetValue(OnuPriAndQueue parent, byte value)
        {
            parent.Pri = value;
        }
    }

    internal sealed class OnuPriAndQueue_QueueFieldDescriptor : FieldDescriptor<byte, OnuPriAndQueue>
    {
        public OnuPriAndQueue_QueueFieldDescriptor()
            : base("Queue", "Queue", "Destination queue number for priority")
        {
        }

        public override byte GetValue(OnuPriAndQueue parent)
        {
            return parent.Queue;
        }

        /// <summary>
        /// There is no range check, so any byte value is stored.
        /// </summary>
        public override void SetValue(OnuPriAndQueue parent, byte value)
        {
            parent.Queue = value;
        }
    }
}
