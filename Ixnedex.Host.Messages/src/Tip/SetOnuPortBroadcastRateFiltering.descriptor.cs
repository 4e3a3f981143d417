/*
 * Describes message 0x23e, which sets the broadcast frame rate limit on an ONU Ethernet port,
 * under the OnuManagement category. As in the other Set descriptors, the request converts to the
 * Get response with ID 0x23d and the response converts to the Get request. Each conversion goes
 * through a static helper that calls the message class's own conversion. The field descriptors are
 * the Get message's: the UNI port identifier and the rate. The request lists both, and the
 * response lists only the port identifier.
 */
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class SetOnuPortBroadcastRateFilteringDescriptor : MessageDescriptor
    {
        /// <summary>
        /// ID 0x23e pairs with Get ID 0x23d, one lower, just as 0xa4 pairs with 0xa3 in the
        /// ethertype descriptor.
        /// </summary>
        public SetOnuPortBroadcastRateFilteringDescriptor() : base(typeof(SetOnuPortBroadcastRateFilteringRequest),
                                                                   typeof(SetOnuPortBroadcastRateFilteringResponse), 0x23e,
                                                                   "SetOnuPortBroadcastRateFiltering",
                                                                   "Set ONU Port Broadcast Rate Filtering",
                                                                   "Sets a limit on the number of broadcast frames that can be received through the ONU's Ethernet interface",
                                                                   Ixnedex.Host.Messages.Tip.Categories.OnuManagement)
        { }

        /// <summary>
        /// The Set request is offered as a Get response because it carries the same port and rate
        /// values.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                    {
                        new MessageConverter<SetOnuPortBroadcastRateFilteringRequest, GetOnuPortBroadcastRateFilteringResponse>(
                            "Get ONU Port Broadcast Rate Filtering Response", 0x23d, ToGetResponse)
                    };
            }
        }

        /// <summary>
        /// The Set response is offered as a Get request, which needs only the port identifier.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                    {
                        new MessageConverter<SetOnuPortBroadcastRateFilteringResponse, GetOnuPortBroadcastRateFilteringRequest>(
                            "Get ONU Port Broadcast Rate Filtering Request", 0x23d, ToGetRequest)
                    };
            }
        }

        /// <summary>
        /// These helpers delegate to the conversion methods on the request and response classes so
        /// the converters can take them as delegates.
        /// </summary>
        private static GetOnuPortBroadcastRateFilteringResponse ToGetResponse(
            SetOnuPortBroadcastRateFilteringRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetOnuPortBroadcastRateFilteringRequest ToGetRequest(
            SetOnuPortBroadcastRateFilteringResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// The port identifier comes first, followed by the rate, and all four lists return fresh
        /// descriptor instances on every call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetOnuPortBroadcastRateFiltering_IDField_UniPortFieldDescriptor(),
                    new GetOnuPortBroadcastRateFiltering_Response_RateFieldDescriptor()
                };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetOnuPortBroadcastRateFiltering_IDField_UniPortFieldDescriptor()
                };
        }

        /// <summary>
        /// This matches GetAllFields, since the request supplies both the port and the new rate.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetOnuPortBroadcastRateFiltering_IDField_UniPortFieldDescriptor(),
                    new GetOnuPortBroadcastRateFiltering_Response_RateFieldDescriptor()
                };
        }

        /// <summary>
        /// Only the port identifier comes back in the response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetOnuPortBroadcastRateFiltering_IDField_UniPortFieldDescriptor()
                };
        }
    }
}
