/*
 * Describes the legacy set-multicast-link message 0x0105 to the message framework through field
 * descriptors for the link, the queue size count and the queue size list. The request carries a
 * link and a variable-length list of required queue sizes, while the response carries only the
 * link. The field accessors also accept the Get legacy request and response classes, so one set of
 * descriptors can read those parts too. Converters let a Set request be viewed as a Get response
 * and a Set response as a Get request. They do this by calling ToGetResponse and ToGetRequest on
 * the part classes.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// SetMulticastLinkConfiguration message is 0x0105 / 261.
    /// Source: TIP
    /// Creates a new multicast link. Should use a new link ID for each new created link.
    /// Using an existing multicast link ID will cause the other parameters to be set and all
    /// existing multicast ONUs assigned to that link to reset. This is inefficient and is not
    /// the expected behaviour, instead use this message to update an existing multicast link
    /// with new parameters:
    /// AesBlock
    /// RequiredQueues
    /// FecEnabled
    /// </summary>
    /// <remarks>See <see cref="SetMulticastLinkConfigurationLegacyRequest"/></remarks>
    /// <remarks>See <see cref="SetMulticastLinkConfigurationLegacyResponse"/></remarks>
    /// <remarks>Legacy message, use <see cref="SetMulticastLinkConfigurationDescriptor"/> for current implementation</remarks>
    internal sealed class SetMulticastLinkConfigurationLegacyDescriptor : MessageDescriptor
    {
        /// <summary>
        /// These types and the ID 0x0105 match the IMessagePart.MessageID returned by both Set part
        /// classes.
        /// </summary>
        public override Type RequestType { get { return typeof(SetMulticastLinkConfigurationLegacyRequest); } }
        public override Type ResponseType { get { return typeof(SetMulticastLinkConfigurationLegacyResponse); } }
        public override ushort MessageID { get { return 0x0105; } }
        public override string ShortName { get { return @"SetMulticastLinkConfigurationLegacy"; } }
        public override string LongName { get { return @"Set Multicast Link Configuration (Legacy)"; } }
        public override string Description { get { return @"Control the allocation of multicast links"; } }
        public override ICategory Category { get { return Categories.OltManagement; } }

        /// <summary>
        /// The Link accessor recognises four part classes, the Get and Set legacy requests and
        /// responses. It tests them in that order and acts on the first match. Null throws
        /// ArgumentNullException, and any other type throws ArgumentException.
        /// </summary>
        private class LinkIDFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override string ShortName { get { return "Link"; } }
            public override string LongName { get { return "Link"; } }
            public override string Description { get { return "Target OLT link"; } }
            public override MacAddress GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetMulticastLinkConfigurationLegacyRequest).IsAssignableFrom(parent.GetType())) { return ((GetMulticastLinkConfigurationLegacyRequest)parent).Link; }
                if (parent != null && typeof(GetMulticastLinkConfigurationLegacyResponse).IsAssignableFrom(parent.GetType())) { return ((GetMulticastLinkConfigurationLegacyResponse)parent).Link; }
                if (parent != null && typeof(SetMulticastLinkConfigurationLegacyRequest).IsAssignableFrom(parent.GetType())) { return ((SetMulticastLinkConfigurationLegacyRequest)parent).Link; }
                if (parent != null && typeof(SetMulticastLinkConfigurationLegacyResponse).IsAssignableFrom(parent.GetType())) { return ((SetMulticastLinkConfigurationLegacyResponse)parent).Link; }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                // Each branch assigns through that class's Link property. For the Set request and
                // response, that setter rejects null.
                if (parent != null && typeof(GetMulticastLinkConfigurationLegacyRequest).IsAssignableFrom(parent.GetType())) { ((GetMulticastLinkConfigurationLegacyRequest)parent).Link = value; return; }
                if (parent != null && typeof(GetMulticastLinkConfigurationLegacyResponse).IsAssignableFrom(parent.GetType())) { ((GetMulticastLinkConfigurationLegacyResponse)parent).Link = value; return; }
                if (parent != null && typeof(SetMulticastLinkConfigurationLegacyRequest).IsAssignableFrom(parent.GetType())) { ((SetMulticastLinkConfigurationLegacyRequest)parent).Link = value; return; }
                if (parent != null && typeof(SetMulticastLinkConfigurationLegacyResponse).IsAssignableFrom(parent.GetType())) { ((SetMulticastLinkConfigurationLegacyResponse)parent).Link = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// The count is read-only: CanSetValue is false and there is no SetValue, because the value
        /// comes from the list's current Count and is not stored. To change it, change
        /// ReqQueueSizes. Only the Get response and the Set request are accepted, so a Set response
        /// throws ArgumentException.
        /// </summary>
        private class ReqQueueSizesCountResponseFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName { get { return "ReqQueueSizesCount"; } }
            public override string LongName { get { return "Req Queue Sizes Count"; } }
            public override string Description { get { return "Number of elements in Req Queue Sizes"; } }
            public override bool CanSetValue { get { return false; } }

            public override ushort GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetMulticastLinkConfigurationLegacyResponse).IsAssignableFrom(parent.GetType())) { return ((GetMulticastLinkConfigurationLegacyResponse)parent).ReqQueueSizesCount; }
                if (parent != null && typeof(SetMulticastLinkConfigurationLegacyRequest).IsAssignableFrom(parent.GetType())) { return ((SetMulticastLinkConfigurationLegacyRequest)parent).ReqQueueSizesCount; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        private class ReqQueueSizesResponseFieldDescriptor : FieldDescriptor<BoundedList<ushort>>
        {
            public override string ShortName { get { return "ReqQueueSizes"; } }
            public override string LongName { get { return "Req Queue Sizes"; } }
            public override string Description { get { return "Required queue sizes for link"; } }

            public override IListFieldInfo GetListInfo() { return new ListFieldInfo<ushort>(null, null, new ReqQueueSizesResponseFieldDescriptor(), null); }
            /// <summary>
            /// Only the Get response and the Set request hold a queue size list. The list instance
            /// itself is returned, so changes made to it alter the part directly.
            /// </summary>
            public override BoundedList<ushort> GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetMulticastLinkConfigurationLegacyResponse).IsAssignableFrom(parent.GetType())) { return ((GetMulticastLinkConfigurationLegacyResponse)parent).ReqQueueSizes; }
                if (parent != null && typeof(SetMulticastLinkConfigurationLegacyRequest).IsAssignableFrom(parent.GetType())) { return ((SetMulticastLinkConfigurationLegacyRequest)parent).ReqQueueSizes; }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// The list is assigned through the ReqQueueSizes property. On the Set request, that
            /// setter rejects null and any list whose MinimumEntries or MaximumEntries differ from
            /// the current one, so a replacement must keep the same bounds.
            /// </summary>
            public override void SetValue(object parent, BoundedList<ushort> value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetMulticastLinkConfigurationLegacyResponse).IsAssignableFrom(parent.GetType())) { ((GetMulticastLinkConfigurationLegacyResponse)parent).ReqQueueSizes = value; return; }
                if (parent != null && typeof(SetMulticastLinkConfigurationLegacyRequest).IsAssignableFrom(parent.GetType())) { ((SetMulticastLinkConfigurationLegacyRequest)parent).ReqQueueSizes = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// There is one converter in each direction. A Set request becomes a Get response with the
        /// same link and queue sizes, and a Set response becomes a Get request for the same link.
        /// Both converters are labelled with 0x0104.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                    {
                        new MessageConverter<SetMulticastLinkConfigurationLegacyRequest, GetMulticastLinkConfigurationLegacyResponse>(@"To Get Multicast Link Configuration (Legacy) Response", 0x0104, new MessagePartConverter<SetMulticastLinkConfigurationLegacyRequest, GetMulticastLinkConfigurationLegacyResponse>(ToGetResponse))
                    };
            }
        }
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                    {
                        new MessageConverter<SetMulticastLinkConfigurationLegacyResponse, GetMulticastLinkConfigurationLegacyRequest>(@"To Get Multicast Link Configuration (Legacy) Request", 0x0104, new MessagePartConverter<SetMulticastLinkConfigurationLegacyResponse, GetMulticastLinkConfigurationLegacyRequest>(ToGetRequest))
                    };
            }
        }

        /// <summary>
        /// These static wrappers give the MessagePartConverter delegates a method to point at. The
        /// copying itself is done in the part classes.
        /// </summary>
        private static GetMulticastLinkConfigurationLegacyResponse ToGetResponse(SetMulticastLinkConfigurationLegacyRequest source)
        {
            return source.ToGetResponse();
        }
        private static GetMulticastLinkConfigurationLegacyRequest ToGetRequest(SetMulticastLinkConfigurationLegacyResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// Link, count and sizes are listed in the same order that the request's Pack writes them.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                {
                    new LinkIDFieldDescriptor(),
                    new ReqQueueSizesCountResponseFieldDescriptor(),
                    new ReqQueueSizesResponseFieldDescriptor()
                };
        }
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { new LinkIDFieldDescriptor() };
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                {
                    new LinkIDFieldDescriptor(),
                    new ReqQueueSizesCountResponseFieldDescriptor(),
                    new ReqQueueSizesResponseFieldDescriptor()
                };
        }
        /// <summary>
        /// Only Link is echoed back. It is also the sole ID field, the one that SendResult checks
        /// between the request and the response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { new LinkIDFieldDescriptor() };
        }
    }
}
