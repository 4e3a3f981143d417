/*
 * Describes message 501 to the message framework. It pairs the set request and reply types with
 * their ID, names, description and category, offers conversions to the matching get messages (ID
 * 500), and lists the field descriptors used for the request.
 */
#region Using Directives

using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

#endregion // Using Directives


namespace Ixnedex.Host.Messages.Tip
{
    class SetIpv4DhcpParametersDescriptor : MessageDescriptor
    {
        /// <summary>
        /// 501 is the same ID that both message types return from MessageID.
        /// </summary>
        public SetIpv4DhcpParametersDescriptor()
            : base(typeof(SetIpv4DhcpParametersRequest), typeof(SetIpv4DhcpParametersResponse), 501, "SetIpv4DhcpParameters", "Set IPv4 DHCP Parameters", "Manage OLT IPv4 DHCP configuration", Categories.Layer3)
        {
        }
        /// <summary>
        /// Offers one conversion: a set request becomes a get reply with the same five values,
        /// through SetIpv4DhcpParametersRequest.ToGetResponse.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetIpv4DhcpParametersRequest, GetIpv4DhcpParametersResponse>
                    ("Get IPv4 DHCP Parameters Response", 500, ToGetResponse)
                };
            }
        }

        /// <summary>
        /// The set reply has no fields, so ToGetRequest yields a newly built get request with
        /// nothing copied into it.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetIpv4DhcpParametersResponse, GetIpv4DhcpParametersRequest>
                    ("Get IPv4 DHCP Parameters Request", 500, ToGetRequest)
                };
            }
        }

        static GetIpv4DhcpParametersResponse ToGetResponse(SetIpv4DhcpParametersRequest source)
        {
            return source.ToGetResponse();
        }

        static GetIpv4DhcpParametersRequest ToGetRequest(SetIpv4DhcpParametersResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// The request reuses the get reply's field descriptors because it carries the same five
        /// fields. This list and the one from GetRequestFields are identical and follow packing
        /// order.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetIpv4DhcpParameters_Response_ModeBitsFieldDescriptor(),
                new GetIpv4DhcpParameters_Response_MaxLearnedClientsFieldDescriptor(),
                new GetIpv4DhcpParameters_Response_TimerUpdateIntervalFieldDescriptor(),
                new GetIpv4DhcpParameters_Response_ServerResponseTimeoutFieldDescriptor(),
                new GetIpv4DhcpParameters_Response_MaxLeaseTimeFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new GetIpv4DhcpParameters_Response_ModeBitsFieldDescriptor(),
                new GetIpv4DhcpParameters_Response_MaxLearnedClientsFieldDescriptor(),
                new GetIpv4DhcpParameters_Response_TimerUpdateIntervalFieldDescriptor(),
                new GetIpv4DhcpParameters_Response_ServerResponseTimeoutFieldDescriptor(),
                new GetIpv4DhcpParameters_Response_MaxLeaseTimeFieldDescriptor(),
            };
        }
    }
}
