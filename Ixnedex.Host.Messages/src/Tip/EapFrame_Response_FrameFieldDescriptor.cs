/*
 * Describes the Frame field of EapFrameMessage for generic field handling. It names and labels the
 * field, asks for value-only display and supplies list metadata for byte entries. It reads and
 * writes the value through the message's Frame property, so every assignment passes that setter's
 * null and bounds checks.
 */
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class EapFrame_Response_FrameFieldDescriptor : FieldDescriptor<BoundedList<byte>, EapFrameMessage>
    {
        public EapFrame_Response_FrameFieldDescriptor()
            : base("Frame", "Frame", "EAP frame (variable length)")
        {
        }       
        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.ValueOnly;
            }
        }
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(null, null, null, null);
        }        
                
        
        public override BoundedList<byte> GetValue(EapFrameMessage parent)
        {
            return parent.Frame;
        }        
        public override void SetValue(EapFrameMessage parent, BoundedList<byte> value)
        {
            parent.Frame = value;
        }
    }
}
