/*
 * Registers the set-TFTP-session-parameters message with the framework: its request and response
 * types, message ID 555, names, a description and the Tftp category. The converters map a set
 * request to a get response and a set response to a get request, both under message ID 554, by
 * calling ToGetResponse and ToGetRequest on the message classes. The field lists describe the
 * request as session ID, options, device count and devices, and the response as the session ID
 * alone.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    class SetTftpSessionParametersDescriptor : MessageDescriptor
    {
        #region Constructors
        public SetTftpSessionParametersDescriptor():
            base( typeof(SetTftpSessionParametersRequest), typeof(SetTftpSessionParametersResponse), 555, "SetTftpSessionParameters", "Set TFTP Session Parameters", "Manage the parameters of a TFTP upgrade session", Categories.Tftp )
        {}
        #endregion

        #region IMessage Members

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A new array and converter are built on every read of this property.
                return new IMessageConverter[]{ new MessageConverter<SetTftpSessionParametersRequest, GetTftpSessionParametersResponse>("Get TFTP Session Parameters Response", 554, ToGetResponse)};
            }
        }

        private static GetTftpSessionParametersResponse ToGetResponse(SetTftpSessionParametersRequest source)
        {
            return source.ToGetResponse();
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] { new MessageConverter<SetTftpSessionParametersResponse, GetTftpSessionParametersRequest>("Get TFTP Session Parameters Request", 554, ToGetRequest) };
            }
        }

        private static GetTftpSessionParametersRequest ToGetRequest(SetTftpSessionParametersResponse source)
        {
            return source.ToGetRequest();
        }
        #endregion

        #region IFieldDescribable Members

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Reuses the GetTftpSessionParameters field descriptors, because the set request is
            // built on the get response base.
            return new IFieldDescriptor[] { new GetTftpSessionParameters_IDField_SessionIDFieldDescriptor(), new GetTftpSessionParameters_Response_OptionsFieldDescriptor(), new GetTftpSessionParameters_Response_DevicesCountFieldDescriptor(),new GetTftpSessionParameters_Response_DevicesFieldDescriptor()};
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Session ID is the only ID field, and it is the value SendResult compares between
            // request and reply.
            return new IFieldDescriptor[] { new GetTftpSessionParameters_IDField_SessionIDFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { new GetTftpSessionParameters_IDField_SessionIDFieldDescriptor(), new GetTftpSessionParameters_Response_OptionsFieldDescriptor(), new GetTftpSessionParameters_Response_DevicesCountFieldDescriptor(), new GetTftpSessionParameters_Response_DevicesFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response body carries only the session ID, which is what
            // SetTftpSessionParametersResponse packs.
            return new IFieldDescriptor[] { new GetTftpSessionParameters_IDField_SessionIDFieldDescriptor() };
        } 
        #endregion
    }
}
