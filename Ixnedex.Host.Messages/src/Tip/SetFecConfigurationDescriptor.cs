using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    ///  Note: Requires FW version 1.8.0.1 or newer  *  Configures FEC (forward error correction) on the PON            <p>         See Op200: IEEE Forward Error             Correction for more information and use cases.</p>
    /// </summary>
    internal class SetFecConfigurationDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The ID 579 and the request and response types here must agree with the MessageID values
        /// in both message classes.
        /// </summary>
        public SetFecConfigurationDescriptor() : base(typeof(SetFecConfigurationRequest), typeof(SetFecConfigurationResponse), (ushort)579, "SetFecConfiguration", "Set FEC Configuration", "Setup FEC configuration for an EPON port", Categories.NetworkParams)
        { return; }

        // No Valid StatusCodes

        /// <summary>
        /// Definitions of all available conversions to other messages that allow this message to serve as a request
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // 0x242 is 578, the ID used for the Get message that this converter targets.
                return new IMessageConverter[] {
            // GetFecConfigurationResponse  <-  SetFecConfigurationRequest
            new MessageConverter<SetFecConfigurationRequest, GetFecConfigurationResponse>("Get FEC Configuration Response", 0x242, new MessagePartConverter<SetFecConfigurationRequest, GetFecConfigurationResponse>(ToGetResponse))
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
            // GetFecConfigurationRequest  <-  SetFecConfigurationResponse
            new MessageConverter<SetFecConfigurationResponse, GetFecConfigurationRequest>("Get FEC Configuration Request", 0x242, new MessagePartConverter<SetFecConfigurationResponse, GetFecConfigurationRequest>(ToGetRequest))
        };
            }
        }

        #region Converter Methods

        private static GetFecConfigurationResponse ToGetResponse(SetFecConfigurationRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetFecConfigurationRequest ToGetRequest(SetFecConfigurationResponse source)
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
            // The descriptor order follows the packing order of the request: port, then Sfec, then
            // Tfec.
            return new IFieldDescriptor[] {
            // EponPort  -  Port Label structure
            new GetFecConfiguration_IDField_EponPortFieldDescriptor(),
            // SfecAllowedBitErrors
            new GetFecConfiguration_Response_SfecAllowedBitErrorsFieldDescriptor(),
            // TfecAllowedBitErrors
            new GetFecConfiguration_Response_TfecAllowedBitErrorsFieldDescriptor()
        };
        }

        /// <summary>
        /// Describe all ID fields of the message (ID fields together make the message unique)
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // The port alone identifies the message. It is the field that SendResult checks
            // between request and reply.
            return new IFieldDescriptor[] {
            // EponPort  -  Port Label structure
            new GetFecConfiguration_IDField_EponPortFieldDescriptor()
        };
        }

        /// <summary>
        /// Describe all the fields that are present in the request version of the message
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
            // EponPort  -  Port Label structure
            new GetFecConfiguration_IDField_EponPortFieldDescriptor(),
            // SfecAllowedBitErrors
            new GetFecConfiguration_Response_SfecAllowedBitErrorsFieldDescriptor(),
            // TfecAllowedBitErrors
            new GetFecConfiguration_Response_TfecAllowedBitErrorsFieldDescriptor()
        };
        }

        /// <summary>
        /// Describe all the fields that are present in the response version of the message
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response holds only the port, matching SetFecConfigurationResponse's 8-byte
            // body.
            return new IFieldDescriptor[] {
            // EponPort  -  Port Label structure
            new GetFecConfiguration_IDField_EponPortFieldDescriptor()
        };
        }

        #endregion


    }
}
