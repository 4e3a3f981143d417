/*
 * Registers the Set ONU bridging configuration message: its request and response types, message
 * ID, names, description and Classification category. Its converters map a Set request to the Get
 * response it implies and a Set response to a Get request, through methods on the message classes.
 * The field lists make the ONU the identifying field. Requests carry the ONU plus four bridging
 * settings, and replies carry only the ONU.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    class SetOnuBridgingConfigurationDescriptor : MessageDescriptor
    {
        public SetOnuBridgingConfigurationDescriptor()
            : base(typeof(SetOnuBridgingConfigurationRequest),
                typeof(SetOnuBridgingConfigurationResponse),
                (ushort)MessageIDs.SetOnuBridgingConfigurationRequest, 
                "SetOnuBridgingConfiguration", "Set ONU Bridging Configuration", 
                "ONU bridging configuration",
                Categories.Classification)
        {
        }


        #region IMessageDescriptor

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Lets a sent Set request be presented as the Get response holding the same ONU
                // and settings.
                yield return new MessageConverter<SetOnuBridgingConfigurationRequest,
                                                   GetOnuBridgingConfigurationResponse>
                    ("Get ONU Bridging Configuration Response",
                     (ushort)MessageIDs.GetOnuBridgingConfigurationResponse,
                     ToGetResponse);
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Maps the reply, which holds only the ONU, onto a Get request for that ONU.
                yield return new MessageConverter<SetOnuBridgingConfigurationResponse,
                                                    GetOnuBridgingConfigurationRequest>
                    ("Get ONU Bridging Configuration Request",
                     (ushort)MessageIDs.GetOnuBridgingConfigurationResponse,
                     ToGetRequest);
            }
        }


        static GetOnuBridgingConfigurationResponse ToGetResponse(SetOnuBridgingConfigurationRequest source)
        {
            return source.ToGetResponse();
        }

        static GetOnuBridgingConfigurationRequest ToGetRequest(SetOnuBridgingConfigurationResponse source)
        {
            return source.ToGetRequest();
        }


        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
			// Builds a new array on each call. Index 0 is the ONU identifier, followed by the four
			// settings in the order of the request constructor's parameters.
			return new IFieldDescriptor[]
					{
/*0*/                   new GetOnuBridgingConfiguration_IDField_OnuFieldDescriptor(),
/*1*/                   new GetOnuBridgingConfiguration_Response_AggLearnLimFieldDescriptor(),
/*2*/                   new GetOnuBridgingConfiguration_Response_FloodUnknownDaFieldDescriptor(),
/*3*/                   new GetOnuBridgingConfiguration_Response_AllowLocalSwitchingFieldDescriptor(),
/*4*/                   new GetOnuBridgingConfiguration_Response_DownstreamBurstToleranceFieldDescriptor()
					};
        }


        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // The ONU is the only ID field; the request's SendResult checks the reply's ONU
            // against the one sent.
            return new IFieldDescriptor[]
            			{
                            new GetOnuBridgingConfiguration_IDField_OnuFieldDescriptor(),
            			};
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
			// The request carries the ONU and all four settings, so this list matches the full
			// field list.
			return new IFieldDescriptor[]
					{
/*0*/                   new GetOnuBridgingConfiguration_IDField_OnuFieldDescriptor(),
/*1*/                   new GetOnuBridgingConfiguration_Response_AggLearnLimFieldDescriptor(),
/*2*/                   new GetOnuBridgingConfiguration_Response_FloodUnknownDaFieldDescriptor(),
/*3*/                   new GetOnuBridgingConfiguration_Response_AllowLocalSwitchingFieldDescriptor(),
/*4*/                   new GetOnuBridgingConfiguration_Response_DownstreamBurstToleranceFieldDescriptor()
					};
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The reply holds only the ONU, so its field list is the ID field alone.
            return new IFieldDescriptor[]
            			{
                            new GetOnuBridgingConfiguration_IDField_OnuFieldDescriptor(),
            			};
        }
        #endregion
    }
}
