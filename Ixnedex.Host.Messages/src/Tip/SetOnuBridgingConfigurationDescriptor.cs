/*
 * Describes the Set ONU Bridging Configuration message pair to the message framework. It gives the
 * request and response types, their message ID 0x013A, their display names and category, and which
 * fields each side carries. It also supplies two converters under ID 0x0139. One turns a Set
 * request into a Get ONU Bridging Configuration Response, and the other turns a Set response into
 * a Get ONU Bridging Configuration Request. Both delegate to the messages' own ToGetResponse and
 * ToGetRequest methods. Each property and method builds new arrays and descriptor instances on
 * every call.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    #region Descriptor
    internal class SetOnuBridgingConfigurationDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The 0x013A passed here is the same value that SetOnuBridgingConfigurationRequest and
        /// SetOnuBridgingConfigurationResponse return as their IMessagePart.MessageID.
        /// </summary>
        public SetOnuBridgingConfigurationDescriptor()
            :base(typeof(SetOnuBridgingConfigurationRequest), 
                  typeof(SetOnuBridgingConfigurationResponse),
                  0x013A, // MessageID,
                  "SetOnuBridgingConfiguration",
                  "Set ONU Bridging Configuration",
                  @"ONU bridging configuration",
                  Categories.Classification)
        {

        }

        #region Converters 
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // The single request converter maps a Set request to a Get response with ID
                // 0x0139. ToGetResponse copies all five fields and clones Onu, so the result does
                // not share the request's MAC address object.
                return new IMessageConverter[] 
                    {
                        // Converters for notification messages - supporting conversion between Solicited Requests and unsolicited response messages (eg. fake unsolicited messages from the ONU)
                        new MessageConverter<SetOnuBridgingConfigurationRequest,
                                                         GetOnuBridgingConfigurationResponse>(
                                                            "Get ONU Bridging Configuration Response",
                                                            0x0139, // MessageID
                                                            new MessagePartConverter<
                                                                    SetOnuBridgingConfigurationRequest,
                                                                    GetOnuBridgingConfigurationResponse
                                                                >(ToGetResponse)
                                                         ),
                    };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // The reverse converter maps a Set response, which carries only Onu, to a Get
                // request built from a clone of that Onu alone.
                return new IMessageConverter[] {
                        // Converters for notification messages - supporting conversion between Solicited Response and unsolicited request messages (eg. fake unsolicited messages to the ONU)
                        new MessageConverter<SetOnuBridgingConfigurationResponse,
                                                         GetOnuBridgingConfigurationRequest>(
                                                            "Get ONU Bridging Configuration Request",
                                                            0x0139, // MessageID
                                                            new MessagePartConverter<
                                                                    SetOnuBridgingConfigurationResponse,
                                                                    GetOnuBridgingConfigurationRequest
                                                                >(ToGetRequest)
                                                         ),
                    };
            }
        }

        /// <summary>
        /// Static wrapper passed as a method group to MessagePartConverter; it only forwards to the
        /// request's own converter method.
        /// </summary>
        private static GetOnuBridgingConfigurationResponse ToGetResponse(SetOnuBridgingConfigurationRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetOnuBridgingConfigurationRequest ToGetRequest(SetOnuBridgingConfigurationResponse source)
        {
            return source.ToGetRequest();
        }
        #endregion Converters

        #region Fields
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // The Onu ID field followed by the four configuration values, in the same order Pack
            // writes them.
            return new IFieldDescriptor[] 
			{
			    new GetOnuBridgingConfiguration_IDField_OnuFieldDescriptor(),
				new GetOnuBridgingConfiguration_Response_AggLearnLimFieldDescriptor(),
				new GetOnuBridgingConfiguration_Response_FloodUnknownDaFieldDescriptor(),
				new GetOnuBridgingConfiguration_Response_AllowLocalSwitchingFieldDescriptor(),
				new GetOnuBridgingConfiguration_Response_DownstreamBurstToleranceFieldDescriptor()
			};
        }
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Onu is the only ID field; SendResult compares it between request and response and
            // throws IDFieldMismatchException when they differ.
            return new IFieldDescriptor[] 
			{
				new GetOnuBridgingConfiguration_IDField_OnuFieldDescriptor()
			};
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // The request carries every field, giving the same list as GetAllFields.
            return new IFieldDescriptor[] 
			{
				new GetOnuBridgingConfiguration_IDField_OnuFieldDescriptor(),
				new GetOnuBridgingConfiguration_Response_AggLearnLimFieldDescriptor(),
				new GetOnuBridgingConfiguration_Response_FloodUnknownDaFieldDescriptor(),
				new GetOnuBridgingConfiguration_Response_AllowLocalSwitchingFieldDescriptor(),
				new GetOnuBridgingConfiguration_Response_DownstreamBurstToleranceFieldDescriptor()
			};
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response lists only Onu, matching SetOnuBridgingConfigurationResponse, whose
            // Pack writes just the 6-byte MAC address.
            return new IFieldDescriptor[] 
			{
				new GetOnuBridgingConfiguration_IDField_OnuFieldDescriptor()
			};
        }
        #endregion Method Fields
    }
    #endregion Descriptor
}
