/*
 * Registers the Set Multicast Link Configuration (Legacy) message, ID 0x0105, in the OltManagement
 * category and pairs it with the get message 0x0104. Link is the identifying field: it appears in
 * the ID, request and response lists. The request also carries the queue-size count and the list
 * of sizes. The response echoes only the link. When a successful reply names a different link than
 * the request, the request's SendResult throws IDFieldMismatchException.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Defines all converters and fields for 'Set Multicast Link Configuration (Legacy)'.
    /// </summary>
    internal class SetMulticastLinkConfigurationLegacyDescriptor : MessageDescriptor
    {
        public SetMulticastLinkConfigurationLegacyDescriptor()
            : base(typeof(SetMulticastLinkConfigurationLegacyRequest), typeof(SetMulticastLinkConfigurationLegacyResponse), 0x0105, "SetMulticastLinkConfigurationLegacy", "Set Multicast Link Configuration (Legacy)", "Control the allocation of multicast links", Categories.OltManagement)
        { }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] {
                        new MessageConverter<SetMulticastLinkConfigurationLegacyRequest, GetMulticastLinkConfigurationLegacyResponse>("Get Multicast Link Configuration (Legacy) Response", 0x0104, ToGetResponse),
				};
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {
                        new MessageConverter<SetMulticastLinkConfigurationLegacyResponse, GetMulticastLinkConfigurationLegacyRequest>("Get Multicast Link Configuration (Legacy) Request", 0x0104, ToGetRequest),
				};
            }
        }
        /// <summary>
        /// The get response receives Link.Clone() and ReqQueueSizes.Clone(), so it holds the same
        /// link and queue sizes as the set request.
        /// </summary>
        private static GetMulticastLinkConfigurationLegacyResponse ToGetResponse(SetMulticastLinkConfigurationLegacyRequest source)
        {
            return source.ToGetResponse();
        }
        /// <summary>
        /// This set response carries Link, so the converted get request keeps a clone of it and
        /// still addresses the same link.
        /// </summary>
        private static GetMulticastLinkConfigurationLegacyRequest ToGetRequest(SetMulticastLinkConfigurationLegacyResponse source)
        {
            return source.ToGetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new GetMulticastLinkConfigurationLegacy_IDField_LinkFieldDescriptor(),
                new GetMulticastLinkConfigurationLegacy_Response_ReqQueueSizesCountFieldDescriptor(),
                new GetMulticastLinkConfigurationLegacy_Response_ReqQueueSizesFieldDescriptor(),
            };
        }
        /// <summary>
        /// Link is the only ID field. A reply that changes it breaks the match check performed by
        /// the request's SendResult.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                new GetMulticastLinkConfigurationLegacy_IDField_LinkFieldDescriptor(),
            };
        }
        /// <summary>
        /// The request sends the link, the count of requested queue sizes and the sizes themselves.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new GetMulticastLinkConfigurationLegacy_IDField_LinkFieldDescriptor(),
                new GetMulticastLinkConfigurationLegacy_Response_ReqQueueSizesCountFieldDescriptor(),
                new GetMulticastLinkConfigurationLegacy_Response_ReqQueueSizesFieldDescriptor(),
            };
        }
        /// <summary>
        /// Only the link comes back. The response's Clone and ToGetRequest likewise copy only Link.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new GetMulticastLinkConfigurationLegacy_IDField_LinkFieldDescriptor(),
            };
        }
    }
}
