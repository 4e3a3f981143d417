using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    ///  This command sets the parameters which control the discovery process.    * Note: Not supported on all products.  *  <p>This command allows the user to set up the optical PON discovery process. Generally,the default values should be sufficient for most applications.</p>
    /// </summary>
    internal class SetDiscoveryParametersDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The ID 365 and the type pair here must agree with the MessageID of both message classes.
        /// </summary>
        public SetDiscoveryParametersDescriptor() : base(typeof(SetDiscoveryParametersRequest), typeof(SetDiscoveryParametersResponse), (ushort)365, "SetDiscoveryParameters", "Set Discovery Parameters", "This command sets the parameters which control the discovery process", Categories.NetworkParams)
        { return; }

        // No Valid StatusCodes

        /// <summary>
        /// Definitions of all available conversions to other messages that allow this message to serve as a request
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // 0x16C is 364, the ID used for the Get message that this converter targets.
                return new IMessageConverter[] {
            // GetDiscoveryParametersResponse  <-  SetDiscoveryParametersRequest
            new MessageConverter<SetDiscoveryParametersRequest, GetDiscoveryParametersResponse>("Get Discovery Parameters Response", 0x16C, new MessagePartConverter<SetDiscoveryParametersRequest, GetDiscoveryParametersResponse>(ToGetResponse))
        };
            }
        }

        /// <summary>
        /// Definitions of all available conversions to other messages that allow this message to serve as a response
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // A set response maps to a Get request through the shared port.
                return new IMessageConverter[] {
            // GetDiscoveryParametersRequest  <-  SetDiscoveryParametersResponse
            new MessageConverter<SetDiscoveryParametersResponse, GetDiscoveryParametersRequest>("Get Discovery Parameters Request", 0x16C, new MessagePartConverter<SetDiscoveryParametersResponse, GetDiscoveryParametersRequest>(ToGetRequest))
        };
            }
        }

        #region Converter Methods

        private static GetDiscoveryParametersResponse ToGetResponse(SetDiscoveryParametersRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetDiscoveryParametersRequest ToGetRequest(SetDiscoveryParametersResponse source)
        {
            return source.ToGetRequest();
        }

        #endregion
        #region Field Descriptors

        /// <summary>
        /// Describe all defined fields of the message
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // The descriptor order follows the packing order: port, period, grant length.
            return new IFieldDescriptor[] {
            // Port  -  Port Label structure
            new GetDiscoveryParameters_IDField_PortFieldDescriptor(),
            // Period
            new GetDiscoveryParameters_Response_PeriodFieldDescriptor(),
            // GrantLength
            new GetDiscoveryParameters_Response_GrantLengthFieldDescriptor()
        };
        }

        /// <summary>
        /// Describe all ID fields of the message (ID fields together make the message unique)
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // The port alone identifies the message. It is the field compared between request and
            // reply.
            return new IFieldDescriptor[] {
            // Port  -  Port Label structure
            new GetDiscoveryParameters_IDField_PortFieldDescriptor()
        };
        }

        /// <summary>
        /// Describe all the fields that are present in the request version of the message
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
            // Port  -  Port Label structure
            new GetDiscoveryParameters_IDField_PortFieldDescriptor(),
            // Period
            new GetDiscoveryParameters_Response_PeriodFieldDescriptor(),
            // GrantLength
            new GetDiscoveryParameters_Response_GrantLengthFieldDescriptor()
        };
        }

        /// <summary>
        /// Describe all the fields that are present in the response version of the message
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response holds only the port, matching the 8-byte reply body.
            return new IFieldDescriptor[] {
            // Port  -  Port Label structure
            new GetDiscoveryParameters_IDField_PortFieldDescriptor()
        };
        }

        #endregion


    }
}
