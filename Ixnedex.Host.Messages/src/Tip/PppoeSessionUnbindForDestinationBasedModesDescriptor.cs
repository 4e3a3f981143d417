using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// A MessageDescriptor object that describes the PPPoE Session Unbind (for Destination-based Modes) message.
    /// </summary>
    internal class PppoeSessionUnbindForDestinationBasedModesDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The null request type marks a message sent by the OLT with no matching request.
        /// </summary>
        public PppoeSessionUnbindForDestinationBasedModesDescriptor()
            : base(null,
                   typeof(PppoeSessionUnbindForDestinationBasedModesMessage),
                   (UInt16)0x8021,
                   "PppoeSessionUnbindForDestinationBasedModes",
                   "PPPoE Session Unbind (for Destination-based Modes)",
                   "Sent by the OLT when a PPPoE session binding has been removed",
                   Categories.Pppoe)
        {
        }
        
        /// <summary>
        /// Retrieves the message converters for the Request type.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Neither side has converters, so this message does not convert to any other.
                return new IMessageConverter[]
                {   };
            }
        }

        /// <summary>
        /// Retrieves the message converters for the Response type.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {   };
            }
        }
            
        /// <summary>
        /// Retrieves the message fields for this message.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {	new PppoeSessionUnbindForDestinationBasedModes_Response_DestIDFieldDescriptor(),
				new PppoeSessionUnbindForDestinationBasedModes_Response_EntryFieldDescriptor(),
            };
        }

        /// <summary>
        /// Retrieves the fields in the response object for this message.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // With no request type, only response fields are listed, the same two as all fields.
            return new IFieldDescriptor[]
            {	new PppoeSessionUnbindForDestinationBasedModes_Response_DestIDFieldDescriptor(),
				new PppoeSessionUnbindForDestinationBasedModes_Response_EntryFieldDescriptor(),
            };
        }
    }
}
