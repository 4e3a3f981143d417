/*
 * Gives the framework read and write access to the MulticastLlid ushort of
 * BeltaraVendorExtendedMulticastRegisterResponse.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class BeltaraVendorExtendedMulticastRegisterResponse_MulticastLlidFieldDescriptor : FieldDescriptor<ushort, BeltaraVendorExtendedMulticastRegisterResponse>
    {
        public BeltaraVendorExtendedMulticastRegisterResponse_MulticastLlidFieldDescriptor()
            : base("MulticastLlid", "Multicast LLID", ""){}

        public override ushort GetValue(BeltaraVendorExtendedMulticastRegisterResponse parent)
        {
            return parent.MulticastLlid;
        }

        public override void SetValue(BeltaraVendorExtendedMulticastRegisterResponse parent, ushort value)
        {
            // Goes through the MulticastLlid property, so PropertyChanged fires only when the
            // value changes.
            parent.MulticastLlid = value;
        }
    }
}
