/*
 * Exposes the Width byte of TelbezoExtAttributeValueEnd as a read-only field, since CanSetValue is
 * false and no SetValue is overridden; the structure's length-field info points at this field.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoExtAttributeValueEnd_WidthFieldDescriptor : FieldDescriptor<byte, TelbezoExtAttributeValueEnd>
    {
        public TelbezoExtAttributeValueEnd_WidthFieldDescriptor()
            : base("Width", "Width", "")
        { }
        public override bool CanSetValue { get { return false; } }

        public override byte GetValue(TelbezoExtAttributeValueEnd parent)
        { return parent.Width; }
    }
}
