using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Class to describe the request and response for the SendTelbezoImageSegment_Response message.
    /// </summary>
    internal class EthernetFrameDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Constructor for Message Descriptor.
        /// </summary>
         
        public EthernetFrameDescriptor()
            :
            base(null, typeof(EthernetFrameMessage), MessageId,
            "EthernetFrame", "Ethernet Frame ", "Sent by the OLT when an EAPOL frame is received with an SA that does not match an ONU link MAC", Categories.Security)
        {
        }

        /// <summary>
        /// Message ID
        /// </summary>
        public new const ushort MessageId = 0x8005;




        /// <summary>
        /// Gets the converters for converting the request to/from bytes.
        /// </summary>
        /// <returns>converters</returns>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get 
            {
                // Empty: there is no request to convert.
                return new IMessageConverter[0] ;
            }
        }
        
        /// <summary>
        /// Gets the converters for converting the response to/from bytes.
        /// </summary>
        /// <returns>converters</returns>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Empty: no custom converters are used for the response.
                return new IMessageConverter[0] ;
            }
        }
        
        /// <summary>
        /// Gets the fields which exist in this message.
        /// </summary>
        /// <returns>Fields</returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Order follows the wire layout: Link first, then Frame.
            return new IFieldDescriptor[2] {
				new EthernetFrame_Response_LinkFieldDescriptor(),
				new EthernetFrame_Response_FrameFieldDescriptor()
			};
        }
        
        /// <summary>
        /// Gets the fields which exist in this response message.
        /// </summary>
        /// <returns>Fields</returns>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
             return new IFieldDescriptor[2]{
				new EthernetFrame_Response_LinkFieldDescriptor(),
				new EthernetFrame_Response_FrameFieldDescriptor()
			};
        }
    }
	
	/// <summary>
	/// Class which describes the field Link.
	/// </summary>
	internal class EthernetFrame_Response_LinkFieldDescriptor : FieldDescriptor<MacAddress,EthernetFrameMessage>
	{
		/// <summary>
		/// Exposes Link for generic access; setting it goes through the property null check.
		/// </summary>
		public EthernetFrame_Response_LinkFieldDescriptor() : 
		base("Link", "Link", @"Logical link associated with the frame")
		{
			
		}
		
		/// <summary>
		/// Gets the value of this field on the given message.
		/// </summary>
		/// <param name="parent">Parent message to retrieve from</param>
		/// <returns>The value for this field on the message</returns>
		public override MacAddress GetValue(EthernetFrameMessage parent)
		{
		
		    return parent.Link;

		}

        /// <summary>
        /// Sets the value of this field on the given message.
        /// </summary>
        /// <param name="parent">Parent message to set to</param>
        /// <param name="value">Value to set on this field</param>
		public override void SetValue(EthernetFrameMessage parent, MacAddress value)
		{
		    parent.Link = value;
		}
		
	}
	
	/// <summary>
	/// Class which describes the field Frame.
	/// </summary>
	internal class EthernetFrame_Response_FrameFieldDescriptor : FieldDescriptor<BoundedList<byte>, EthernetFrameMessage>
	{
		public EthernetFrame_Response_FrameFieldDescriptor() : 
		base("Frame", "Frame", @"Ethernet frame (variable length)")
		{
		}

        /// <summary>
        /// Gets the display mode for this field
        /// </summary>
        public override FieldDisplayMode DisplayMode
        {
            // Shows the frame as a list of variable length.
            get { return FieldDisplayMode.VariableFixedList; }
        }

		/// <summary>
		/// Gets information about this fields list characteristics (or null if it is not a list);
		/// </summary>
		/// <returns>Field information</returns>
		public override IListFieldInfo GetListInfo()
		{
			// All-null list info, so no extra length limits are declared.
			return new ListFieldInfo<byte>(null, null, null, null);
		}

		/// <summary>
		/// Gets the value of this field on the given message.
		/// </summary>
		/// <param name="parent">Parent message to retrieve from</param>
		/// <returns>The value for this field on the message</returns>
		public override BoundedList<byte> GetValue(EthernetFrameMessage parent)
		{
		
		    return parent.Frame;

		}

        /// <summary>
        /// Sets the value of this field on the given message.
        /// </summary>
        /// <param name="parent">Parent message to set to</param>
        /// <param name="value">Value to set on this field</param>
		public override void SetValue(EthernetFrameMessage parent, BoundedList<byte> value)
		{
		    // Goes through the Frame setter, so a list with different entry bounds is rejected.
		    parent.Frame = value;
		}
	}
}
