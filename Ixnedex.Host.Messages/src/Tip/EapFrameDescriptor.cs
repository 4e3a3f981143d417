/*
 * Registers the EapFrame message, ID 0x8003 in the security category, as a message that has no
 * request type and uses EapFrameMessage as its response. It declares no converters. It lists the
 * Link and Frame field descriptors, through which generic code reads and sets those properties on
 * an EapFrameMessage.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip
{
    internal class EapFrameDescriptor : MessageDescriptor
    {
        public EapFrameDescriptor() : 
            base(null, typeof(EapFrameMessage), (ushort)0x8003, "EapFrame", "EAP Frame ", "Sent by the OLT when an EAP frame is encountered", Categories.Security)
        {
        }   
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] 
                {
                };
            }
        }
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] 
                {
                };
            }
        }
        
        /// <summary>
        /// This list and the response list are identical because the message has only a response
        /// side. The order, Link then Frame, is the same order in which EapFrameMessage.Pack writes
        /// the fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] 
            { 
                new EapFrame_Response_LinkFieldDescriptor(),
                new EapFrame_Response_FrameFieldDescriptor(),
                };
        }
        
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] 
            { 
                new EapFrame_Response_LinkFieldDescriptor(),
                new EapFrame_Response_FrameFieldDescriptor(),
                };
        }
    }
}
