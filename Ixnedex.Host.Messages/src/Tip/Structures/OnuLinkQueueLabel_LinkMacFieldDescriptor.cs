/*
 * Gives generic tooling read and write access to a label's LinkMac through the property itself.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed class OnuLinkQueueLabel_LinkMacFieldDescriptor : FieldDescriptor<MacAddress, OnuLinkQueueLabel>
    {
        public OnuLinkQueueLabel_LinkMacFieldDescriptor()
            : base("LinkMac", "Link MAC", "Logical link MAC address")
        {
        }

        public override MacAddress GetValue(OnuLinkQueueLabel parent)
        {
            return parent.LinkMac;
        }

        /// <summary>
        /// Assigning null throws ArgumentNullException from the property setter.
        /// </summary>
        public override void SetValue(OnuLinkQueueLabel parent, MacAddress value)
        {
            parent.LinkMac = value;
        }
    }
}
