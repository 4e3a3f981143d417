/*
 * Describes message 620 to the message framework. The constructor pairs the Get request and
 * response types with their names and the Telbezo category. The field descriptors read and write
 * properties on the request and response base types, so callers can reach fields without knowing
 * the concrete classes. The converters turn a request into a Set response, or a response into a
 * Set request, registered under ID 621. The actual copying is done by ToSetResponse and
 * ToSetRequest on the message classes, so those methods decide which fields carry over.
 */
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// The descriptor for the underlying message, providing all of
    /// the needed information about the message.
    /// </summary>
    internal class GetTelbezo21FaxModemConfigurationDescriptor : MessageDescriptor
    {
        #region constructors/destructors
        
        /// <summary>
        /// Constructs an instance of this class
        /// </summary>
        public GetTelbezo21FaxModemConfigurationDescriptor()
            : base(typeof(GetTelbezo21FaxModemConfigurationRequest),
                typeof(GetTelbezo21FaxModemConfigurationResponse),
                620,
                "GetTelbezo21FaxModemConfiguration",
                "Get TELBEZO 2.1 Fax/Modem Configuration",
                "Get TELBEZO 2.1 Fax/Modem Configuration",
                Categories.Telbezo)
        { }
        #endregion

        /// <summary>
        /// Exposes a single converter that turns a request of this message into a
        /// SetTelbezo21FaxModemConfigurationResponse registered under 621. A new array and
        /// converter are built on every read of the property.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]{
                    new MessageConverter<GetTelbezo21FaxModemConfigurationRequest, SetTelbezo21FaxModemConfigurationResponse>(
						"Set TELBEZO 2.1 Fax/Modem Configuration Response",
						621,
						new MessagePartConverter<
						GetTelbezo21FaxModemConfigurationRequest,
						SetTelbezo21FaxModemConfigurationResponse>(ToSetResponse)),
                };
            }
        }

        /// <summary>
        /// Adapts the request's instance method to the static delegate form that
        /// MessagePartConverter takes. Only TargetOnu is copied, because the request carries no
        /// other field.
        /// </summary>
        private static SetTelbezo21FaxModemConfigurationResponse ToSetResponse(
            GetTelbezo21FaxModemConfigurationRequest source)
        {
            return source.ToSetResponse();
        }

        /// <summary>
        /// Mirror of RequestConverters for the reply side. It turns a Get response into a Set
        /// request under 621, so a configuration that was read can be sent back as a write.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {
                    new MessageConverter<GetTelbezo21FaxModemConfigurationResponse, SetTelbezo21FaxModemConfigurationRequest>(
						"Set TELBEZO 2.1 Fax/Modem Configuration Request",
						621,
						new MessagePartConverter<
						GetTelbezo21FaxModemConfigurationResponse,
						SetTelbezo21FaxModemConfigurationRequest>(ToSetRequest)),
                };
            }
        }

        private static SetTelbezo21FaxModemConfigurationRequest ToSetRequest(
            GetTelbezo21FaxModemConfigurationResponse source)
        {
            return source.ToSetRequest();
        }
        /// <summary>
        /// Lists TargetOnu once, followed by the two response-only fields, in the same order as
        /// GetResponseFields. A new descriptor instance is created per call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]{
                new GetTelbezo21FaxModemConfiguration_IDField_TargetOnuFieldDescriptor(),

                new GetTelbezo21FaxModemConfiguration_Response_VoiceT38EnableFieldDescriptor(),
                new GetTelbezo21FaxModemConfiguration_Response_VoiceFaxModemControlFieldDescriptor(),
            };
        }

		/// <summary>
		/// TargetOnu is the only identifying field. It is also the one value that SendResult
		/// compares between request and response when a send succeeds.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
            return new IFieldDescriptor[]{
                new GetTelbezo21FaxModemConfiguration_IDField_TargetOnuFieldDescriptor(),
            };
		}

        /// <summary>
        /// The request carries nothing but the ID field, so its field list is just TargetOnu.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]{
                new GetTelbezo21FaxModemConfiguration_IDField_TargetOnuFieldDescriptor(),
            };
        }

        /// <summary>
        /// The response repeats the ID field ahead of the two configuration values it adds.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]{
                new GetTelbezo21FaxModemConfiguration_IDField_TargetOnuFieldDescriptor(),

                new GetTelbezo21FaxModemConfiguration_Response_VoiceT38EnableFieldDescriptor(),
                new GetTelbezo21FaxModemConfiguration_Response_VoiceFaxModemControlFieldDescriptor(),
            };
        }
    }

    /// <summary>
    /// The field descriptor for the <see cref="GetTelbezo21FaxModemConfigurationRequestBase.TargetOnu"/> property.
    /// </summary>
    internal class GetTelbezo21FaxModemConfiguration_IDField_TargetOnuFieldDescriptor :
	FieldDescriptor<MacAddress, GetTelbezo21FaxModemConfigurationRequestBase, GetTelbezo21FaxModemConfigurationResponseBase>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetTelbezo21FaxModemConfiguration_IDField_TargetOnuFieldDescriptor"/> class.
        /// </summary>
        public GetTelbezo21FaxModemConfiguration_IDField_TargetOnuFieldDescriptor()
            : base("TargetOnu", "Target ONU", "Target ONU MAC address")
        { }

		/// <summary>
		/// TargetOnu exists on both the request and response base types, so this descriptor
		/// supplies a getter and setter pair for each parent type.
		/// </summary>
		public override MacAddress GetValue(GetTelbezo21FaxModemConfigurationRequestBase parent)
        {
            return parent.TargetOnu;
        }

		public override void SetValue(GetTelbezo21FaxModemConfigurationRequestBase parent, MacAddress value)
        {
            parent.TargetOnu = value;
        }

		/// <summary>
		/// Same property read on the response side, so the ID field can be compared or copied on
		/// either message.
		/// </summary>
		public override MacAddress GetValue(GetTelbezo21FaxModemConfigurationResponseBase parent)
		{
			return parent.TargetOnu;
		}

		public override void SetValue(GetTelbezo21FaxModemConfigurationResponseBase parent, MacAddress value)
		{
			parent.TargetOnu = value;
		}
    }
	
    /// <summary>
    /// The field descriptor for the
    /// <see cref="GetTelbezo21FaxModemConfigurationResponseBase.VoiceT38Enable"/> property.
    /// </summary>
    internal class GetTelbezo21FaxModemConfiguration_Response_VoiceT38EnableFieldDescriptor : 
        FieldDescriptor<Telbezo21VoiceT38Mode, GetTelbezo21FaxModemConfigurationResponseBase>
    {
        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="GetTelbezo21FaxModemConfiguration_Response_VoiceT38EnableFieldDescriptor"/> class.
        /// </summary>
        public GetTelbezo21FaxModemConfiguration_Response_VoiceT38EnableFieldDescriptor()
            : base("VoiceT38Enable", "Voice T38 Enable", "Telbezo Voice T38 Enable Mode")
        { }

		/// <summary>
		/// Response-only field, so there is a single parent type to read from and write to.
		/// </summary>
		public override Telbezo21VoiceT38Mode GetValue(GetTelbezo21FaxModemConfigurationResponseBase parent)
        {
            return parent.VoiceT38Enable;
        }

		public override void SetValue(GetTelbezo21FaxModemConfigurationResponseBase parent, Telbezo21VoiceT38Mode value)
        {
            parent.VoiceT38Enable = value;
        }
    }
    /// <summary>
    /// The field descriptor for the
    /// <see cref="GetTelbezo21FaxModemConfigurationResponseBase.VoiceFaxModemControl"/> property.
    /// </summary>
    internal class GetTelbezo21FaxModemConfiguration_Response_VoiceFaxModemControlFieldDescriptor : 
        FieldDescriptor<Telbezo21VoiceFaxModemControlMode, GetTelbezo21FaxModemConfigurationResponseBase>
    {
        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="GetTelbezo21FaxModemConfiguration_Response_VoiceFaxModemControlFieldDescriptor"/> class.
        /// </summary>
        public GetTelbezo21FaxModemConfiguration_Response_VoiceFaxModemControlFieldDescriptor()
            : base("VoiceFaxModemControl", "Voice Fax Modem Control", "TELBEZO Voice Fax Modem Control Mode")
        { }

		/// <summary>
		/// Like VoiceT38Enable, this field is present only on the response base type.
		/// </summary>
		public override Telbezo21VoiceFaxModemControlMode GetValue(GetTelbezo21FaxModemConfigurationResponseBase parent)
        {
            return parent.VoiceFaxModemControl;
        }

		public override void SetValue(GetTelbezo21FaxModemConfigurationResponseBase parent, Telbezo21VoiceFaxModemControlMode value)
        {
            parent.VoiceFaxModemControl = value;
        }
    }
}
