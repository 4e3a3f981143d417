/*
 * Describes the "OnuLinkMovedBetweenPonPorts" message to the message framework. It ties message ID
 * 32811 and the OnuManagement category to OnuLinkMovedBetweenPonPortsMessage. It lists the three
 * field descriptors used to read and write that message's fields by name. It declares no request
 * or response converters, and both field lists hold the same three fields.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class OnuLinkMovedBetweenPonPortsDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The ID passed here, 32811, must equal the value that OnuLinkMovedBetweenPonPortsMessage
        /// returns from IMessagePart.MessageID, so the descriptor and the message type agree.
        /// </summary>
        public OnuLinkMovedBetweenPonPortsDescriptor()
            : base(null, typeof(OnuLinkMovedBetweenPonPortsMessage), 32811, "OnuLinkMovedBetweenPonPorts", "Onu Link Moved Between Pon Ports", "", Categories.OnuManagement)
        {
            
        }

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get { return new IMessageConverter[] { };}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get { return new IMessageConverter[] {  }; }
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Each call builds new descriptor instances, listed in the same order as the message's
            // Pack layout: MAC address, then From, then To.
            return new IFieldDescriptor[] 
            {
				new OnuLinkMovedBetweenPonPorts_Response_LinkMacAddressFieldDescriptor(),
				new OnuLinkMovedBetweenPonPorts_Response_FromFieldDescriptor(),
				new OnuLinkMovedBetweenPonPorts_Response_ToFieldDescriptor()
            };
        }

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] 
            {
				new OnuLinkMovedBetweenPonPorts_Response_LinkMacAddressFieldDescriptor(),
				new OnuLinkMovedBetweenPonPorts_Response_FromFieldDescriptor(),
				new OnuLinkMovedBetweenPonPorts_Response_ToFieldDescriptor()
            };
        }
    }
}
