/*
 * Describes the Get FEC Configuration exchange to the message framework and defines the field
 * descriptors that read and write its EPON port and its two allowed-bit-error counts. The message
 * descriptor names the request and response types, the message id 0x0242 and the category, and
 * groups the field descriptors into all, ID, request and response sets. EponPort is the only field
 * shared by request and response, so its descriptor handles both base types, while the two byte
 * fields apply only to the response base. Conversions to the matching set messages are delegated
 * to the message classes.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    #region MessageDescriptor
    
    internal class GetFecConfigurationDescriptor : MessageDescriptor
    {
        public GetFecConfigurationDescriptor() : base(typeof(GetFecConfigurationRequest), typeof(GetFecConfigurationResponse), 0x0242, 
            "GetFecConfiguration", "Get FEC Configuration", "Setup FEC configuration for an EPON port", Categories.NetworkParams)
        {}

        /// <summary>
        /// Its single converter maps a get request to a set response and carries id 0x0243, the id
        /// given for the set message, rather than this descriptor's 0x0242.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return (new IMessageConverter[] { 
				new MessageConverter<GetFecConfigurationRequest,SetFecConfigurationResponse>("Set FEC Configuration Response", 0x0243, ToSetResponse),
			}); }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return (new IMessageConverter[] { 
				new MessageConverter<GetFecConfigurationResponse,SetFecConfigurationRequest>("Set FEC Configuration Request", 0x0243, ToSetRequest),
			}); }
        }
        
        /// <summary>
        /// These static wrappers give each converter a delegate of the required shape; the copying
        /// itself happens in the message classes' own ToSetResponse and ToSetRequest.
        /// </summary>
        private static SetFecConfigurationResponse ToSetResponse(GetFecConfigurationRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetFecConfigurationRequest ToSetRequest(GetFecConfigurationResponse source)
        {
            return source.ToSetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return (new IFieldDescriptor[] { 
                new GetFecConfiguration_IDField_EponPortFieldDescriptor(),
                new GetFecConfiguration_Response_SfecAllowedBitErrorsFieldDescriptor(),
                new GetFecConfiguration_Response_TfecAllowedBitErrorsFieldDescriptor()
            });
        }

        /// <summary>
        /// EponPort is the only ID field and also the whole request field set, so a get request is
        /// identified and filled by the port alone.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return (new IFieldDescriptor[] { 
                new GetFecConfiguration_IDField_EponPortFieldDescriptor()
            });
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return (new IFieldDescriptor[] { 
                new GetFecConfiguration_IDField_EponPortFieldDescriptor()
            });
        }

        /// <summary>
        /// The same three descriptors in the same order as GetAllFields: the port first, then the
        /// SFEC and TFEC bit errors.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return (new IFieldDescriptor[] { 
                new GetFecConfiguration_IDField_EponPortFieldDescriptor(),
                new GetFecConfiguration_Response_SfecAllowedBitErrorsFieldDescriptor(),
                new GetFecConfiguration_Response_TfecAllowedBitErrorsFieldDescriptor()
            });
        }
    }
    #endregion
    #region FieldDescriptors

    /// <summary>
    /// Takes two parent types because both the request base and the response base declare EponPort;
    /// each GetValue and SetValue overload pair serves one of them.
    /// </summary>
    internal class GetFecConfiguration_IDField_EponPortFieldDescriptor : FieldDescriptor<Utilities.PortLabel, GetFecConfigurationRequestBase, GetFecConfigurationResponseBase>
    {
        public GetFecConfiguration_IDField_EponPortFieldDescriptor()
            : base("EponPort", "EPON Port", "Target OLT EPON port")
        { }

        public override Utilities.PortLabel GetValue(GetFecConfigurationRequestBase parent)
        {
            return parent.EponPort;
        }

        public override void SetValue(GetFecConfigurationRequestBase parent, Utilities.PortLabel value)
        {
            parent.EponPort = value;
        }

        public override Utilities.PortLabel GetValue(GetFecConfigurationResponseBase parent)
        {
            return parent.EponPort;
        }

        public override void SetValue(GetFecConfigurationResponseBase parent, Utilities.PortLabel value)
        {
            parent.EponPort = value;
        }
    }


    /// <summary>
    /// Bound only to the response base, so through this descriptor the field cannot be read from or
    /// written to a request object.
    /// </summary>
    internal class GetFecConfiguration_Response_SfecAllowedBitErrorsFieldDescriptor : FieldDescriptor<byte, GetFecConfigurationResponseBase>
    {
        public GetFecConfiguration_Response_SfecAllowedBitErrorsFieldDescriptor()
            : base("SfecAllowedBitErrors", "Sfec Allowed Bit Errors", "SFEC allowed bit errors")
        { }

        public override byte GetValue(GetFecConfigurationResponseBase parent)
        {
            return parent.SfecAllowedBitErrors;
        }

        /// <summary>
        /// The value is a byte, ranging 0 to 255, and no further limit is applied here before
        /// assignment.
        /// </summary>
        public override void SetValue(GetFecConfigurationResponseBase parent, byte value)
        {
            parent.SfecAllowedBitErrors = value;
        }
    }


    /// <summary>
    /// Mirrors the SFEC descriptor for the TFEC count; both are single bytes and come after the
    /// port in every field list that includes them.
    /// </summary>
    internal class GetFecConfiguration_Response_TfecAllowedBitErrorsFieldDescriptor : FieldDescriptor<byte, GetFecConfigurationResponseBase>
    {
        public GetFecConfiguration_Response_TfecAllowedBitErrorsFieldDescriptor()
            : base("TfecAllowedBitErrors", "Tfec Allowed Bit Errors", "TFEC allowed bit errors")
        { }

        public override byte GetValue(GetFecConfigurationResponseBase parent)
        {
            return parent.TfecAllowedBitErrors;
        }

        public override void SetValue(GetFecConfigurationResponseBase parent, byte value)
        {
            parent.TfecAllowedBitErrors = value;
        }
    }

    #endregion
}
