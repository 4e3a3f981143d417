/*
 * Registers OnuLinkQueueLabel as a structure under the Misc category. It lists the structure's
 * fields in the order they appear on the wire.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class OnuLinkQueueLabelDescriptor : StructureDescriptor<OnuLinkQueueLabel>
    {
        public OnuLinkQueueLabelDescriptor()
            : base("OnuLinkQueueLabel", "ONU Link Queue Label",
                  "Identifies an ONU queue on a logical link",
                  Categories.Misc, null)
        {
        }

        /// <summary>
        /// The order here matches Pack: the MAC first, then the queue index.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                new OnuLinkQueueLabel_LinkMacFieldDescriptor(),
                new OnuLinkQueueLabel_QueueIndexFieldDescriptor()
            };
        }
    }
}
