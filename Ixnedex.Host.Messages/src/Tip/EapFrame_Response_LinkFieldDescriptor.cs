/*
 * Describes the Link field of EapFrameMessage, a MAC address, so that generic field code can label
 * it and get or set it. SetValue goes through the Link property, which throws on null and raises
 * PropertyChanged only when the value changes.
 */
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class EapFrame_Response_LinkFieldDescriptor : FieldDescriptor<Utilities.MacAddress, EapFrameMessage>
    {
        public EapFrame_Response_LinkFieldDescriptor()
            : base("Link", "Link", "Logical link associated with the frame")
        {
        }                   
       
                
        public override Utilities.MacAddress GetValue(EapFrameMessage parent)
        {
            return parent.Link;
        }        
        public override void SetValue(EapFrameMessage parent, Utilities.MacAddress value)
        {
            parent.Link = value;
        }
    }
}
