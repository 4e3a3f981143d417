/*
 * Registers the L3 Set All IP Bridging Entries message, ID 0x00B3, in the Layer3 category and
 * pairs it with the get message 0x00B2. A set request converts into a get response that keeps the
 * sequence number, more-data flag and link entries. A set response converts into an empty get
 * request. Every field descriptor comes from the get response, because
 * SetL3AllIPBridgingEntriesRequest is built on GetL3AllIPBridgingEntriesResponseBase.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Defines all converters and fields for 'L3 Set All IP Bridging Entries'.
    /// </summary>
    internal class SetL3AllIPBridgingEntriesDescriptor : MessageDescriptor
    {
        public SetL3AllIPBridgingEntriesDescriptor()
            : base(typeof(SetL3AllIPBridgingEntriesRequest), typeof(SetL3AllIPBridgingEntriesResponse), 0x00B3, "SetL3AllIPBridgingEntries", "L3 Set All IP Bridging Entries", "Manage the entire collection of OLT L3 entries at once", Categories.Layer3)
        { }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] {
                        new MessageConverter<SetL3AllIPBridgingEntriesRequest, GetL3AllIPBridgingEntriesResponse>("L3 Get All IP Bridging Entries Response", 0x00B2, ToGetResponse),
				};
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {
                        new MessageConverter<SetL3AllIPBridgingEntriesResponse, GetL3AllIPBridgingEntriesRequest>("L3 Get All IP Bridging Entries Request", 0x00B2, ToGetRequest),
				};
            }
        }
        /// <summary>
        /// ToGetResponse copies SequenceNumber and MoreData and assigns LinkEntries.Clone(), not
        /// the request's own list reference.
        /// </summary>
        private static GetL3AllIPBridgingEntriesResponse ToGetResponse(SetL3AllIPBridgingEntriesRequest source)
        {
            return source.ToGetResponse();
        }
        /// <summary>
        /// The set response has no fields of its own, so the get request produced here is empty.
        /// </summary>
        private static GetL3AllIPBridgingEntriesRequest ToGetRequest(SetL3AllIPBridgingEntriesResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// Lists four fields in this order: sequence number, more-data flag, entry count and
        /// entries. All four are the get response's descriptors.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new GetL3AllIPBridgingEntries_Response_SequenceNumberFieldDescriptor(),
                new GetL3AllIPBridgingEntries_Response_MoreDataFieldDescriptor(),
                new GetL3AllIPBridgingEntries_Response_LinkEntriesCountFieldDescriptor(),
                new GetL3AllIPBridgingEntries_Response_LinkEntriesFieldDescriptor(),
            };
        }
        /// <summary>
        /// The request fields repeat the full list, so every field of this message is sent in the
        /// request. No ID fields are declared for it.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new GetL3AllIPBridgingEntries_Response_SequenceNumberFieldDescriptor(),
                new GetL3AllIPBridgingEntries_Response_MoreDataFieldDescriptor(),
                new GetL3AllIPBridgingEntries_Response_LinkEntriesCountFieldDescriptor(),
                new GetL3AllIPBridgingEntries_Response_LinkEntriesFieldDescriptor(),
            };
        }
    }
}
