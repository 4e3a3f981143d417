/*
 * Registers the GetTdmConfig message, ID 0x276, with the message framework. It names the request
 * and response classes, gives the display names and category, and lists which field descriptors
 * belong to the request, the response, the ID set and the whole message. Its two converters hand
 * off to ToSetResponse and ToSetRequest on the message classes, which do the actual copying. Every
 * property and method here builds fresh arrays and fresh descriptor objects on each call, so
 * callers never share instances.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Metadata for message 0x276. Its converters map it onto SetTdmConfig, message 0x277, in both
    /// directions.
    /// </summary>
    class GetTdmConfigDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The ID 0x276 given here is the same value that GetTdmConfigRequest and
        /// GetTdmConfigResponse return as IMessagePart.MessageID.
        /// </summary>
        public GetTdmConfigDescriptor()
            : base(
            requestType: typeof(GetTdmConfigRequest),
            responseType: typeof(GetTdmConfigResponse),
            messageID: 0x276,

            shortName: "GetTdmConfig",
            longName: "Get Tdm Config",
            description: "",
            category: Categories.SlaControl)
        {
        }


        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // Each read returns a new one-element array holding a new converter, labeled with the
            // target's name and its ID 0x277.
            get
            {
                // A GetTdmConfig request can become a SetTdmConfig response with the same Port.
                return new IMessageConverter[]
                                {
                                    new MessageConverter<GetTdmConfigRequest,SetTdmConfigResponse>("Set Tdm Config Response",
                                        0x277,
                                        ToSetResponse)             
                                    
                                };
            }
        }


        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            // As on the request side, a new converter is built on every read. Only the direction
            // and the target type differ.
            get
            {
                // A GetTdmConfig response can become a SetTdmConfig request holding all of its
                // values.
                return new IMessageConverter[]
                            {
                                new MessageConverter<GetTdmConfigResponse,SetTdmConfigRequest>(
                                    "Set Tdm Config Request",
                                    0x277,
                                    ToSetRequest)

                            };
            }
        }

        /// <summary>
        /// This is static so it can be passed as the converter's method. The Port clone happens
        /// inside GetTdmConfigRequest.ToSetResponse.
        /// </summary>
        private static SetTdmConfigResponse ToSetResponse(GetTdmConfigRequest source)
        {
            return source.ToSetResponse();
        }


        /// <summary>
        /// The result gets a cloned Port and copies of the six value fields, so it shares no Port
        /// object with the source response.
        /// </summary>
        private static SetTdmConfigRequest ToSetRequest(GetTdmConfigResponse source)
        {
            return source.ToSetRequest();
        }


        /// <summary>
        /// Port comes first, then the six configuration fields. Since the request holds only Port,
        /// this list matches GetResponseFields entry for entry.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                        new GetTdmConfig_IDField_PortFieldDescriptor(),
                        new GetTdmConfig_Response_TimeBaseDivisiorFieldDescriptor(),
                        new GetTdmConfig_Response_TdmLinkIntervalFieldDescriptor(),
                        new GetTdmConfig_Response_ExtraIntervalFieldDescriptor(),
                        new GetTdmConfig_Response_ExtraPeriodEnabledFieldDescriptor(),
                        new GetTdmConfig_Response_TdmLinkedModeEnabledFieldDescriptor(),
                        new GetTdmConfig_Response_SlaMessageUnitFieldDescriptor(),

            };
        }


        /// <summary>
        /// Port is the only ID field. SendResult compares it between the request and the reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                        new GetTdmConfig_IDField_PortFieldDescriptor(),

            };
        }


        /// <summary>
        /// Only Port is carried by the request, so it is the whole request field list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                        new GetTdmConfig_IDField_PortFieldDescriptor(),

            };
        }

        /// <summary>
        /// The six configuration fields follow Port, in the same order that Clone and ToSetRequest
        /// copy them.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                        new GetTdmConfig_IDField_PortFieldDescriptor(),
                        new GetTdmConfig_Response_TimeBaseDivisiorFieldDescriptor(),
                        new GetTdmConfig_Response_TdmLinkIntervalFieldDescriptor(),
                        new GetTdmConfig_Response_ExtraIntervalFieldDescriptor(),
                        new GetTdmConfig_Response_ExtraPeriodEnabledFieldDescriptor(),
                        new GetTdmConfig_Response_TdmLinkedModeEnabledFieldDescriptor(),
                        new GetTdmConfig_Response_SlaMessageUnitFieldDescriptor(),

            };
        }
    }
}
