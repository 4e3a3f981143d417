/*
 * Registers OnuPriAndQueue as a structure under PortManagement. It lists the priority field before
 * the queue field, matching the packed order.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class OnuPriAndQueueDescriptor : StructureDescriptor<OnuPriAndQueue>
    {
        public OnuPriAndQueueDescriptor()
            : base("OnuPriAndQueue", "ONU Pri And Queue",
                  "Priority level + FIFO queue index",
                  Categories.PortManagement, null)
        {
        }

        /// <summary>
        /// Each call builds new descriptor instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                new OnuPriAndQueue_PriFieldDescriptor(),
                new OnuPriAndQueue_QueueFieldDescriptor()
            };
        }
    }
}
