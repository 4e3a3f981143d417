/*
 * Gives the framework read and write access to the UnicastLlid ushort of
 * BeltaraVendorExtendedMulticastRegisterResponse.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class BeltaraVendorExtendedMulticastRegisterResponse_UnicastLlidFieldDescriptor : FieldDescriptor<ushort, BeltaraVendorExtendedMulticastRegisterResponse>
    {
        public BeltaraVendorExtendedMulticastRegisterResponse_UnicastLlidFieldDescriptor()
            : base("UnicastLlid", "Unicast LLID", ""){}

        public override ushort GetValue(BeltaraVendorExtendedMulticastRegisterResponse parent)
        {
            return parent.UnicastLlid;
        }

        public override void SetValue(BeltaraVendorExtendedMulticastRegisterResponse parent, ushort value)
        {
            // Goes through the UnicastLlid property, so PropertyChanged fires only when the value
            // changes.
            parent.UnicastLlid = value;
        }
    }
}
