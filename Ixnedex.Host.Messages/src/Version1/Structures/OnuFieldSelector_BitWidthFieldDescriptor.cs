/*
 * Exposes the BitWidth byte of an OnuFieldSelector to the message framework by name, with Bit
 * Width as its display name. GetValue and SetValue read and assign that property directly.
 */
namespace Ixnedex.Host.Messages.Version1.Structures
{
    using Ixnedex.Host.MessageFramework;

    internal class OnuFieldSelector_BitWidthFieldDescriptor : FieldDescriptor<byte, OnuFieldSelector>
    {
        public OnuFieldSelector_BitWidthFieldDescriptor()
            : base("BitWidth", "Bit Width", "Bit width of field")
        {
        }

        public override byte GetValue(OnuFieldSelector parent)
        {
            return parent.BitWidth;
        }

        public override void SetValue(OnuFieldSelector parent, byte value)
        {
            parent.BitWidth = value;
        }
    }
}
