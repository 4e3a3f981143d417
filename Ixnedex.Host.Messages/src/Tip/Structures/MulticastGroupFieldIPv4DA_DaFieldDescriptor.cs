/*
 * Forwards the Da address of a MulticastGroupFieldIPv4DA to its property, so the framework can
 * read or replace the address while the setter still applies its null check and change event.
 */
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class MulticastGroupFieldIPv4DA_DaFieldDescriptor
        : FieldDescriptor<IpAddress, MulticastGroupFieldIPv4DA>
    {
        public MulticastGroupFieldIPv4DA_DaFieldDescriptor()
            : base("Da", "Da", "The destination address")
        {
        }

        public override IpAddress GetValue(MulticastGroupFieldIPv4DA parent)
        {
            return parent.Da;
        }

        public override void SetValue(MulticastGroupFieldIPv4DA parent, IpAddress value)
        {
            parent.Da = value;
        }
    }
}
