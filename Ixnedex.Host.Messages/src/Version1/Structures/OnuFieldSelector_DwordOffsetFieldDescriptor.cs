/*
 * Lets the message framework get and set the DwordOffset byte of an OnuFieldSelector through a
 * named field, with Dword Offset as its display name. Both accessors go straight to the property.
 */
namespace Ixnedex.Host.Messages.Version1.Structures
{
    using Ixnedex.Host.MessageFramework;

    internal class OnuFieldSelector_DwordOffsetFieldDescriptor : FieldDescriptor<byte, OnuFieldSelector>
    {
        public OnuFieldSelector_DwordOffsetFieldDescriptor()
            : base("DwordOffset", "Dword Offset", "DWORD offset into field")
        {
        }

        public override byte GetValue(OnuFieldSelector parent)
        {
            return parent.DwordOffset;
        }

        public override void SetValue(OnuFieldSelector parent, byte value)
        {
            parent.DwordOffset = value;
        }
    }
}
