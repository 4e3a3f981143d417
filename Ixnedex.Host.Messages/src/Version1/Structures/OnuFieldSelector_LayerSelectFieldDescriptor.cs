/*
 * Maps the LayerSelect byte of an OnuFieldSelector onto a named framework field with the display
 * name Layer Select. GetValue returns the property and SetValue assigns it unchanged.
 */
namespace Ixnedex.Host.Messages.Version1.Structures
{
    using Ixnedex.Host.MessageFramework;

    internal class OnuFieldSelector_LayerSelectFieldDescriptor : FieldDescriptor<byte, OnuFieldSelector>
    {
        public OnuFieldSelector_LayerSelectFieldDescriptor()
            : base("LayerSelect", "Layer Select", "Layer select")
        {
        }

        public override byte GetValue(OnuFieldSelector parent)
        {
            return parent.LayerSelect;
        }

        public override void SetValue(OnuFieldSelector parent, byte value)
        {
            parent.LayerSelect = value;
        }
    }
}
