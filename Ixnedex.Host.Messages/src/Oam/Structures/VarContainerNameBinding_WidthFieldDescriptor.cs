/*
 * Lets the message framework read a name-binding container's Width by name, but not set it.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class VarContainerNameBinding_WidthFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<byte, VarContainerNameBinding>
    {
        public VarContainerNameBinding_WidthFieldDescriptor() : 
                base("Width", "Width", "")
        {
        }

        public override bool CanSetValue
        {
            get
            {
                // Read-only, with no SetValue here, because Width is computed from the value and
                // unparsed bytes or taken from the no-value marker.
                return false;
            }
        }

        public override byte GetValue(VarContainerNameBinding parent)
        {
            return parent.Width;
        }
    }
}
