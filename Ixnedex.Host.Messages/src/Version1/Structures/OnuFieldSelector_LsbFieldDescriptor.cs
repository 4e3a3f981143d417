/*
 * Exposes the Lsb byte of an OnuFieldSelector to the message framework under the name Lsb.
 * GetValue and SetValue read and assign that property with no conversion.
 */
namespace Ixnedex.Host.Messages.Version1.Structures
{
    using Ixnedex.Host.MessageFramework;

    internal class OnuFieldSelector_LsbFieldDescriptor : FieldDescriptor<byte, OnuFieldSelector>
    {
        public OnuFieldSelector_LsbFieldDescriptor()
            : base("Lsb", "Lsb", "Least significant bit offset")
        {
        }

        public override byte GetValue(OnuFieldSelector parent)
        {
            return parent.Lsb;
        }

        public override void SetValue(OnuFieldSelector parent, byte value)
        {
            parent.Lsb = value;
        }
    }
}
