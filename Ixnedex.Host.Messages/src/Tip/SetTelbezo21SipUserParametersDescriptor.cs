#region Using Statements
using System.Collections.Generic;
using Reflection = System.Reflection;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
#endregion

namespace Ixnedex.Host.Messages.Tip
{
    #region SetTelbezo21SipUserParametersDescriptor
    /// <summary>
    /// Specifies required information about the Set TELBEZO 2.1 SIP User Parameters Request message data structure
    /// </summary>
    internal class SetTelbezo21SipUserParametersDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Constructs a new object based on the Set TELBEZO 2.1 SIP User Parameters Request message data structure
        /// </summary>
        public SetTelbezo21SipUserParametersDescriptor()
            : base(
                typeof (SetTelbezo21SipUserParametersRequest),
                typeof (SetTelbezo21SipUserParametersResponse),
                  619,
                  "SetTelbezo21SipUserParameters",
                  "Set TELBEZO 2.1 SIP User Parameters",
                  "Set TELBEZO 2.1 SIP User Parameters",
                  Categories.Telbezo
            )
        {
        }

        #region Conversion & ID/Sub Field Methods

        #region Request Converters
        /// <summary>
        /// Specifies the conversions that this message is capable of
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // Gives the single conversion from this set request to the get response.
            get
            {
                // A new array is returned on each access, so callers cannot alter a shared list.
                return new IMessageConverter[]
                { 
                    new MessageConverter<SetTelbezo21SipUserParametersRequest, GetTelbezo21SipUserParametersResponse>(
                        "Get TELBEZO 2.1 SIP User Parameters Response",
                        618,
                        ToGetResponse
                    ),
                };
            }
        }

        /// <summary>
        /// Specifies the reverse conversions that this message is capable of
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetTelbezo21SipUserParametersResponse, GetTelbezo21SipUserParametersRequest>(
                        "Get TELBEZO 2.1 SIP User Parameters Request",
                        618,
                        ToGetRequest
                    ),
                };
            }
        }

        /// <summary>
        /// Static adapter so the converter delegate can call the instance method.
        /// </summary>
        private static GetTelbezo21SipUserParametersResponse ToGetResponse(SetTelbezo21SipUserParametersRequest source)
        {
            return source.ToGetResponse();
        }

        /// <summary>
        /// Static adapter from response to the get request.
        /// </summary>
        private static GetTelbezo21SipUserParametersRequest ToGetRequest(SetTelbezo21SipUserParametersResponse source)
        {
            return source.ToGetRequest();
        }

        #endregion

        /// <summary>
        /// Returns the fields on both the request and response types.
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // All four fields are listed; the port is the ID field that pairs request with reply.
            return new IFieldDescriptor[]
            {
        
                new GetTelbezo21SipUserParameters_IDField_TargetPortFieldDescriptor(),
                new GetTelbezo21SipUserParameters_Response_AccountFieldDescriptor(),
                new GetTelbezo21SipUserParameters_Response_NameFieldDescriptor(),
                new GetTelbezo21SipUserParameters_Response_PasswordFieldDescriptor(),
            };
        }
        /// <summary>
        /// Returns the fields that comprise the ID fields
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Only the port identifies an exchange; SendResult uses it to validate replies.
            return new IFieldDescriptor[]
            {
                new GetTelbezo21SipUserParameters_IDField_TargetPortFieldDescriptor(),
            };
        }
        /// <summary>
        /// Returns the fields that comprise the request not including ID fields
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // The request carries the port and the three credential fields.
            return new IFieldDescriptor[]
            {
                new GetTelbezo21SipUserParameters_IDField_TargetPortFieldDescriptor(),
                new GetTelbezo21SipUserParameters_Response_AccountFieldDescriptor(),
                new GetTelbezo21SipUserParameters_Response_NameFieldDescriptor(),
                new GetTelbezo21SipUserParameters_Response_PasswordFieldDescriptor(),
            };
        }

        /// <summary>
        /// Returns the fields that comprise the response not including the ID fields
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response echoes only the port.
            return new IFieldDescriptor[]
            {
                new GetTelbezo21SipUserParameters_IDField_TargetPortFieldDescriptor(),
            };
        }
        #endregion
    }
    #endregion

}
