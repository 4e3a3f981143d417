/*
 * Describes message 0x1B to the message framework: its request and response types, names, Security
 * category and fields. Each field descriptor reads or writes one property on a request or
 * response. Link is the only ID field, and it appears in both directions. ToSend exists only in
 * the request. No converters to other messages are registered.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    internal class TransmitEapFrameDescriptor : MessageDescriptor
    {
        public TransmitEapFrameDescriptor() : 
                base(typeof(TransmitEapFrameRequest), typeof(TransmitEapFrameResponse),
                        0x1B, "TransmitEapFrame", "Transmit EAP Frame", "Transmits an EAP frame to the OLT", Categories.Security)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // An empty array, so this request converts to no other message.
                return new IMessageConverter[] {
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {
                };
            }
        }
        
        // Field Descriptors
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Every field the message has: Link, which is shared by both directions, and ToSend,
            // which is request-only.
            return new IFieldDescriptor[] {
                    new TransmitEapFrame_IDField_LinkFieldDescriptor(),
                    new TransmitEapFrame_Request_ToSendFieldDescriptor()
            };
        }
        
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Link is the ID field; TransmitEapFrameRequest.SendResult checks that the response
            // echoes it.
            return new IFieldDescriptor[] {
                    new TransmitEapFrame_IDField_LinkFieldDescriptor()
            };
        }
        
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                    new TransmitEapFrame_IDField_LinkFieldDescriptor(),
                    new TransmitEapFrame_Request_ToSendFieldDescriptor()
            };
        }
        
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response carries only the echoed Link.
            return new IFieldDescriptor[] {
                    new TransmitEapFrame_IDField_LinkFieldDescriptor()
            };
        }

    }
    
    /// <summary>
    /// One descriptor serves both request and response, with GetValue and SetValue overloads for
    /// each parent type.
    /// </summary>
    internal class TransmitEapFrame_IDField_LinkFieldDescriptor : FieldDescriptor<MacAddress, TransmitEapFrameRequest, TransmitEapFrameResponse>
    {
        public TransmitEapFrame_IDField_LinkFieldDescriptor()
            : base("Link", "Link", "Target link")
        {
        }
        
        public override MacAddress GetValue(TransmitEapFrameRequest parent)
        {
            return parent.Link;
        }
        
        public override void SetValue(TransmitEapFrameRequest parent, MacAddress value)
        {
            parent.Link = value;
        }
        
        public override MacAddress GetValue(TransmitEapFrameResponse parent)
        {
            return parent.Link;
        }
        
        public override void SetValue(TransmitEapFrameResponse parent, MacAddress value)
        {
            parent.Link = value;
        }
    }
    
    /// <summary>
    /// This descriptor is registered for the request type only, because the response has no frame
    /// contents.
    /// </summary>
    internal class TransmitEapFrame_Request_ToSendFieldDescriptor : FieldDescriptor<BoundedList<byte>, TransmitEapFrameRequest>
    {
        public TransmitEapFrame_Request_ToSendFieldDescriptor()
            : base("ToSend", "To Send", "Frame contents")
        {
        }
        
        public override FieldDisplayMode DisplayMode
        {
            get
            {
                // Frame bytes are shown as hex.
                return FieldDisplayMode.Hex;
            }
        }
        
        public override IListFieldInfo GetListInfo()
        {
            // Describes the field as a list with byte elements.
            return new ListFieldInfo<byte>();
        }
        
        public override BoundedList<byte> GetValue(TransmitEapFrameRequest parent)
        {
            return parent.ToSend;
        }
        
        public override void SetValue(TransmitEapFrameRequest parent, BoundedList<byte> value)
        {
            // Goes through the property setter, so a null list or a list with different bounds
            // throws there.
            parent.ToSend = value;
        }
    }
}
