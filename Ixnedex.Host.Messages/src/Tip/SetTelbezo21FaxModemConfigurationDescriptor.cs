using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// A MessageDescriptor object that describes the Set TELBEZO 2.1 Fax/Modem Configuration message.
    /// </summary>
    internal class SetTelbezo21FaxModemConfigurationDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Request and response types share message ID 621 here, the same value the response
        /// reports as its MessageID.
        /// </summary>
        public SetTelbezo21FaxModemConfigurationDescriptor()
            : base(typeof(SetTelbezo21FaxModemConfigurationRequest),
                   typeof(SetTelbezo21FaxModemConfigurationResponse),
                   (UInt16)621,
                   "SetTelbezo21FaxModemConfiguration",
                   "Set TELBEZO 2.1 Fax/Modem Configuration",
                   "Set TELBEZO 2.1 Fax/Modem Configuration",
                   Categories.Telbezo)
        {
        }
        
        /// <summary>
        /// Retrieves the message converters for the Request type.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A Set request converts to a Get response with ID 620, carrying the configured
                // values across.
                return new IMessageConverter[]
                {   new MessageConverter<SetTelbezo21FaxModemConfigurationRequest,GetTelbezo21FaxModemConfigurationResponse>("Get TELBEZO 2.1 Fax/Modem Configuration Response", (UInt16)620, ToGetResponse),
                };
            }
        }

        /// <summary>
        /// Retrieves the message converters for the Response type.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // A Set response carries only the ONU address, so it converts to a Get request for
                // ID 620 on the same ONU.
                return new IMessageConverter[]
                {   new MessageConverter<SetTelbezo21FaxModemConfigurationResponse,GetTelbezo21FaxModemConfigurationRequest>("Get TELBEZO 2.1 Fax/Modem Configuration Request", (UInt16)620, ToGetRequest),
                };
            }
        }

        private static GetTelbezo21FaxModemConfigurationResponse ToGetResponse(SetTelbezo21FaxModemConfigurationRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetTelbezo21FaxModemConfigurationRequest ToGetRequest(SetTelbezo21FaxModemConfigurationResponse source)
        {
            return source.ToGetRequest();
        }
            
		/// <summary>
        /// Retrieves the message fields for this message.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {   new GetTelbezo21FaxModemConfiguration_IDField_TargetOnuFieldDescriptor(),
				new GetTelbezo21FaxModemConfiguration_Response_VoiceT38EnableFieldDescriptor(),
				new GetTelbezo21FaxModemConfiguration_Response_VoiceFaxModemControlFieldDescriptor(),
            };
        }

        /// <summary>
        /// Retrieves the fields that form this message's ID, used to auto-detect messages.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Only the ONU address identifies this message when matching replies to requests.
            return new IFieldDescriptor[]
            {   new GetTelbezo21FaxModemConfiguration_IDField_TargetOnuFieldDescriptor(),
			};
        }

        /// <summary>
        /// Retrieves the fields in the request object for this message.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {   new GetTelbezo21FaxModemConfiguration_IDField_TargetOnuFieldDescriptor(),
				new GetTelbezo21FaxModemConfiguration_Response_VoiceT38EnableFieldDescriptor(),
				new GetTelbezo21FaxModemConfiguration_Response_VoiceFaxModemControlFieldDescriptor(),
            };
        }

        /// <summary>
        /// Retrieves the fields in the response object for this message.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response carries only the ONU address, as its packing has no other field.
            return new IFieldDescriptor[]
            {   new GetTelbezo21FaxModemConfiguration_IDField_TargetOnuFieldDescriptor(),
			};
        }
    }
}
