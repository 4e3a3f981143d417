/*
 * Registers the set-IGMP-parameters exchange with the message framework under ID 0x6b and links it
 * to the get exchange at ID 0x6a. A set request converts into a get response, and a set response
 * into a get request, through conversion methods on the message classes. All twenty field
 * descriptors come from the get-response field set. The request list repeats the full list, in the
 * same order as the request constructor's parameters.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    #region SetIgmpParametersMessage Descriptor
    internal class SetIgmpParametersDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Supplies the request and response types, the message ID 0x6b, names, a description and
        /// the Igmp category to the base descriptor. The ID must equal the MessageID both message
        /// classes return.
        /// </summary>
        public SetIgmpParametersDescriptor()
            : base(typeof(SetIgmpParametersRequest),
                typeof(SetIgmpParametersResponse),
                0x6b,
                "SetIgmpParameters",
                "Set IGMP Parameters",
                "Manage ONU port ingress policing",
                Categories.Igmp)
        { }

        /// <summary>
        /// One converter, from set request to get response with ID 0x6a. The conversion copies all
        /// twenty values and clones the VLAN tag and proxy address.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]{
                    new MessageConverter<SetIgmpParametersRequest,GetIgmpParametersResponse>("Get IGMP Parameters Response", 0x6a, new MessagePartConverter<SetIgmpParametersRequest,GetIgmpParametersResponse>(ToGetResponse))
                };
            }
        }
        /// <summary>
        /// One converter, from set response to get request with ID 0x6a. The set response's
        /// ToGetRequest copies nothing, so the get request produced is freshly constructed.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]{
                    new MessageConverter<SetIgmpParametersResponse,GetIgmpParametersRequest>("Get IGMP Parameters Request", 0x6a, new MessagePartConverter<SetIgmpParametersResponse,GetIgmpParametersRequest>(ToGetRequest))
                };
            }
        }

        /// <summary>
        /// Static wrapper fitting the MessagePartConverter delegate. A null source throws
        /// NullReferenceException, because it is dereferenced directly.
        /// </summary>
        private static GetIgmpParametersResponse ToGetResponse(SetIgmpParametersRequest source)
        {
            return source.ToGetResponse();
        }

        /// <summary>
        /// Same pattern for the response direction; it relies entirely on
        /// SetIgmpParametersResponse.ToGetRequest.
        /// </summary>
        private static GetIgmpParametersRequest ToGetRequest(SetIgmpParametersResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// Returns twenty field descriptors, newly created on every call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            { 
                new GetIgmpParameters_Response_MaxIgmpGroupsFieldDescriptor(),
                new GetIgmpParameters_Response_RobustnessCountFieldDescriptor(),
                new GetIgmpParameters_Response_GeneralQueryIntervalFieldDescriptor(),
                new GetIgmpParameters_Response_GeneralQueryResponseTimeoutFieldDescriptor(),
                new GetIgmpParameters_Response_GeneralQueryResponseWindowFieldDescriptor(),
                new GetIgmpParameters_Response_StartQueryCountFieldDescriptor(),
                new GetIgmpParameters_Response_StartQueryIntervalFieldDescriptor(),
                new GetIgmpParameters_Response_LastMemQueryCountFieldDescriptor(),
                new GetIgmpParameters_Response_LastMemQueryIntervalFieldDescriptor(),
                new GetIgmpParameters_Response_LastMemQueryResponseWindowFieldDescriptor(),
                new GetIgmpParameters_Response_RexmitCountFieldDescriptor(),
                new GetIgmpParameters_Response_RexmitIntervalFieldDescriptor(),
                new GetIgmpParameters_Response_VlanTagFieldDescriptor(),
                new GetIgmpParameters_Response_NumQueuesFieldDescriptor(),
                new GetIgmpParameters_Response_MinBwFieldDescriptor(),
                new GetIgmpParameters_Response_MaxAllowedBwFieldDescriptor(),
                new GetIgmpParameters_Response_DelayModeFieldDescriptor(),
                new GetIgmpParameters_Response_MaxBurstFieldDescriptor(),
                new GetIgmpParameters_Response_ProxyIpAddrFieldDescriptor(),
                new GetIgmpParameters_Response_OptionBitsFieldDescriptor()
            };
        }

        /// <summary>
        /// Holds the same twenty descriptors as GetAllFields. Adding a field therefore means
        /// updating both lists, plus the request's constructor, Clone and ToGetResponse, which each
        /// copy the values one by one.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            { 
                new GetIgmpParameters_Response_MaxIgmpGroupsFieldDescriptor(),
                new GetIgmpParameters_Response_RobustnessCountFieldDescriptor(),
                new GetIgmpParameters_Response_GeneralQueryIntervalFieldDescriptor(),
                new GetIgmpParameters_Response_GeneralQueryResponseTimeoutFieldDescriptor(),
                new GetIgmpParameters_Response_GeneralQueryResponseWindowFieldDescriptor(),
                new GetIgmpParameters_Response_StartQueryCountFieldDescriptor(),
                new GetIgmpParameters_Response_StartQueryIntervalFieldDescriptor(),
                new GetIgmpParameters_Response_LastMemQueryCountFieldDescriptor(),
                new GetIgmpParameters_Response_LastMemQueryIntervalFieldDescriptor(),
                new GetIgmpParameters_Response_LastMemQueryResponseWindowFieldDescriptor(),
                new GetIgmpParameters_Response_RexmitCountFieldDescriptor(),
                new GetIgmpParameters_Response_RexmitIntervalFieldDescriptor(),
                new GetIgmpParameters_Response_VlanTagFieldDescriptor(),
                new GetIgmpParameters_Response_NumQueuesFieldDescriptor(),
                new GetIgmpParameters_Response_MinBwFieldDescriptor(),
                new GetIgmpParameters_Response_MaxAllowedBwFieldDescriptor(),
                new GetIgmpParameters_Response_DelayModeFieldDescriptor(),
                new GetIgmpParameters_Response_MaxBurstFieldDescriptor(),
                new GetIgmpParameters_Response_ProxyIpAddrFieldDescriptor(),
                new GetIgmpParameters_Response_OptionBitsFieldDescriptor()
            };
        }
    }
    #endregion
}
