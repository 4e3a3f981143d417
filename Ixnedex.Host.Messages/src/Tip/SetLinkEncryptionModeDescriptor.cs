/*
 * Registers SetLinkEncryptionMode, ID 0x008C, in the Security category, binds
 * SetLinkEncryptionModeRequest and SetLinkEncryptionModeResponse to it, and links both to the Get
 * message with ID 0x008B. The set request shares the Get response's layout and the set response
 * shares the Get request's. So the conversions are field copies, and the field lists name the Get
 * message's descriptors.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    

    
    /// <summary>
    /// Message descriptor for SetLinkEncryptionMode messages.
    /// </summary>
    internal class SetLinkEncryptionModeDescriptor : MessageDescriptor
    {
        public SetLinkEncryptionModeDescriptor()
            : base(
                requestType: typeof(SetLinkEncryptionModeRequest),
                responseType: typeof(SetLinkEncryptionModeResponse),
                messageID: 0x008C,
                shortName: "SetLinkEncryptionMode",
                longName: "Set Link Encryption Mode",
                description: "Manage encryption mode and key exchange timeout for link",
                category: Categories.Security
            )
        { }

        /// <summary>
        /// Gets request converters to other messages.
        /// </summary>
        /// <value>The request converters.</value>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Turns a set request into the Get response that carries the same values, through
                // ToGetResponse.
                return new IMessageConverter[] {
                    new MessageConverter<SetLinkEncryptionModeRequest, GetLinkEncryptionModeResponse>(
                        name: "Get Link Encryption Mode Response",
                        linkedMessageID: 0x008B,
                        converter: ToGetResponse
                    ),
                };
            }
        }

        /// <summary>
        /// Gets response converters to other messages.
        /// </summary>
        /// <value>The responset converters.</value>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Maps a set response to a Get request for the same TargetLink.
                return new IMessageConverter[] {
                    new MessageConverter<SetLinkEncryptionModeResponse, GetLinkEncryptionModeRequest>(
                        name: "Get Link Encryption Mode Request",
                        linkedMessageID: 0x008B,
                        converter: ToGetRequest
                    ),
                };
            }
        }

        private static GetLinkEncryptionModeResponse ToGetResponse(SetLinkEncryptionModeRequest source)
        {
            // Clones TargetLink and copies Mode and KeyExchangeTimeout, so the resulting Get
            // response does not share the TargetLink object with the request.
            return source.ToGetResponse();
        }

        private static GetLinkEncryptionModeRequest ToGetRequest(SetLinkEncryptionModeResponse source)
        {
            // The set response carries only TargetLink, so a clone of it is the whole content of
            // the new Get request.
            return source.ToGetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // TargetLink is the ID field that SendResult checks for a match between request and
            // response, and Mode and KeyExchangeTimeout are the values being set.
            return new IFieldDescriptor[] { 
                new GetLinkEncryptionMode_IDField_TargetLinkFieldDescriptor() ,
                new GetLinkEncryptionMode_Response_ModeFieldDescriptor() ,
                new GetLinkEncryptionMode_Response_KeyExchangeTimeoutFieldDescriptor() 
            };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { 
                new GetLinkEncryptionMode_IDField_TargetLinkFieldDescriptor() 
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // These are the same three fields as GetAllFields, because the request carries them
            // all.
            return new IFieldDescriptor[] { 
                new GetLinkEncryptionMode_IDField_TargetLinkFieldDescriptor() ,
                new GetLinkEncryptionMode_Response_ModeFieldDescriptor() ,
                new GetLinkEncryptionMode_Response_KeyExchangeTimeoutFieldDescriptor() 
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // Only TargetLink comes back in the response.
            return new IFieldDescriptor[] { 
                new GetLinkEncryptionMode_IDField_TargetLinkFieldDescriptor() 
            };
        }
    }
}
