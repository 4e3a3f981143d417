/*
 * Gives the framework read and write access to the Flags byte of
 * BeltaraVendorExtendedMulticastRegisterResponse.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class BeltaraVendorExtendedMulticastRegisterResponse_FlagsFieldDescriptor : FieldDescriptor<byte, BeltaraVendorExtendedMulticastRegisterResponse>
    {
        public BeltaraVendorExtendedMulticastRegisterResponse_FlagsFieldDescriptor()
            : base("Flags", "Flags", ""){}

        public override byte GetValue(BeltaraVendorExtendedMulticastRegisterResponse parent)
        {
            return parent.Flags;
        }

        public override void SetValue(BeltaraVendorExtendedMulticastRegisterResponse parent, byte value)
        {
            // Writes through the Flags property, so PropertyChanged fires only when the byte
            // changes.
            parent.Flags = value;
        }
    }
}
