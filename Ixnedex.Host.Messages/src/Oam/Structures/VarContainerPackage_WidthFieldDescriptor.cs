/*
 * Exposes VarContainerPackage.Width to the framework as a byte that can be read but not written.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class VarContainerPackage_WidthFieldDescriptor : FieldDescriptor<byte, VarContainerPackage>
    {
        public VarContainerPackage_WidthFieldDescriptor()
            : base("Width", "Width", ""){}

        public override bool CanSetValue
        {
            // Returns false, so Width cannot be set through this descriptor, which also has no
            // SetValue override.
            get { return false; }
        }

        public override byte GetValue(VarContainerPackage parent)
        {
            return parent.Width;
        }
    }
}
