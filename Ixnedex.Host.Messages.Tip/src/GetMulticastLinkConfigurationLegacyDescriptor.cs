/*
 * Describes message 260 to the message framework: which request and response classes carry it, its
 * names and category, how a Get exchange can be turned into the matching Set messages, and which
 * fields a generic tool may read or write. The framework reaches message data only through the
 * nested field descriptors. Each one takes an untyped parent object and finds the concrete message
 * class by testing its type against each candidate in turn. The field lists split the fields by
 * role: the link alone identifies the message and is sent in the request, while the response adds
 * the queue-size list and its count.
 */
using System;
using System.Collections.Generic;

using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Holds no state: every member returns a constant, a type, or a freshly built array, so each
    /// call hands back new converter and field descriptor objects.
    /// </summary>
    internal sealed class GetMulticastLinkConfigurationLegacyDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get { return typeof(GetMulticastLinkConfigurationLegacyRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(GetMulticastLinkConfigurationLegacyResponse); }
        }

        /// <summary>
        /// Matches the identifier that GetMulticastLinkConfigurationLegacyRequest and
        /// GetMulticastLinkConfigurationLegacyResponse report through IMessagePart.MessageID, which
        /// also return 260.
        /// </summary>
        public override ushort MessageID
        {
            get { return 260; }
        }

        public override string ShortName
        {
            get { return "GetMulticastLinkConfigurationLegacy"; }
        }

        public override string LongName
        {
            get { return "Get Multicast Link Configuration (Legacy)"; }
        }

        public override string Description
        {
            get { return "Control the allocation of multicast links"; }
        }

        public override ICategory Category
        {
            get { return Categories.OltManagement; }
        }

        /// <summary>
        /// The single request converter turns a Get request into a Set response; its display label
        /// and the target's MessageIDValue constant are handed to the converter along with the
        /// delegate.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] {
				new MessageConverter<GetMulticastLinkConfigurationLegacyRequest, SetMulticastLinkConfigurationLegacyResponse>(
					"To Set Multicast Link Configuration (Legacy) Response", SetMulticastLinkConfigurationLegacyResponse.MessageIDValue,
					new MessagePartConverter<GetMulticastLinkConfigurationLegacyRequest, SetMulticastLinkConfigurationLegacyResponse>(ToSetResponse)
				)
			};
            }
        }

        /// <summary>
        /// The response converter turns a received Get response into a Set request that carries the
        /// same link and queue-size list.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {
				new MessageConverter<GetMulticastLinkConfigurationLegacyResponse, SetMulticastLinkConfigurationLegacyRequest>(
					"To Set Multicast Link Configuration (Legacy) Request", SetMulticastLinkConfigurationLegacyRequest.MessageIDValue,
					new MessagePartConverter<GetMulticastLinkConfigurationLegacyResponse, SetMulticastLinkConfigurationLegacyRequest>(ToSetRequest)
				)
			};
            }
        }

        /// <summary>
        /// These methods only adapt the message classes' conversion methods to the
        /// MessagePartConverter delegate shape; those methods build the result from Clone() results
        /// of the source's link and, for the request, its list.
        /// </summary>
        private static SetMulticastLinkConfigurationLegacyResponse ToSetResponse(GetMulticastLinkConfigurationLegacyRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetMulticastLinkConfigurationLegacyRequest ToSetRequest(GetMulticastLinkConfigurationLegacyResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Listed in the response's wire order: link, count prefix, then the list entries.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
				new LinkIDFieldDescriptor(),
				new ReqQueueSizesCountResponseFieldDescriptor(),
				new ReqQueueSizesResponseFieldDescriptor()
			};
        }

        /// <summary>
        /// The link is the only ID field; the request's SendResult checks that a successful reply
        /// echoes it.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
				new LinkIDFieldDescriptor()
			};
        }

        /// <summary>
        /// A Get request carries only the link, matching its six-byte packed form.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
				new LinkIDFieldDescriptor()
			};
        }

        /// <summary>
        /// Same three fields as GetAllFields, because the response holds every field of this
        /// message.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
				new LinkIDFieldDescriptor(),
				new ReqQueueSizesCountResponseFieldDescriptor(),
				new ReqQueueSizesResponseFieldDescriptor()
			};
        }

        #region Nested Types

        /// <summary>
        /// Link exists on all four Get and Set message classes, so both accessors accept any of
        /// them; a null parent raises ArgumentNullException, and any other type raises
        /// ArgumentException.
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
                // Assignment goes through the matching class's Link setter; in the Get classes
                // shown, that setter rejects null.
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetMulticastLinkConfigurationLegacyRequest).IsAssignableFrom(parent.GetType())) { ((GetMulticastLinkConfigurationLegacyRequest)parent).Link = value; }
                else if (parent != null && typeof(GetMulticastLinkConfigurationLegacyResponse).IsAssignableFrom(parent.GetType())) { ((GetMulticastLinkConfigurationLegacyResponse)parent).Link = value; }
                else if (parent != null && typeof(SetMulticastLinkConfigurationLegacyRequest).IsAssignableFrom(parent.GetType())) { ((SetMulticastLinkConfigurationLegacyRequest)parent).Link = value; }
                else if (parent != null && typeof(SetMulticastLinkConfigurationLegacyResponse).IsAssignableFrom(parent.GetType())) { ((SetMulticastLinkConfigurationLegacyResponse)parent).Link = value; }
                else throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Read-only view of the list length, taken from the Get response or the Set request.
        /// CanSetValue is false; in the Get response the count is computed from the list rather
        /// than stored.
        /// </summary>
        private class ReqQueueSizesCountResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName { get { return "ReqQueueSizesCount"; } }

            public override string LongName { get { return "Req Queue Sizes Count"; } }

            public override string Description { get { return "Number of elements in Req Queue Sizes"; } }

            public override UInt16 GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetMulticastLinkConfigurationLegacyResponse).IsAssignableFrom(parent.GetType())) { return ((GetMulticastLinkConfigurationLegacyResponse)parent).ReqQueueSizesCount; }
                if (parent != null && typeof(SetMulticastLinkConfigurationLegacyRequest).IsAssignableFrom(parent.GetType())) { return ((SetMulticastLinkConfigurationLegacyRequest)parent).ReqQueueSizesCount; }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override bool CanSetValue
            {
                get
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Exposes the queue-size list of the Get response and the Set request. On the Get
        /// response, SetValue goes through the ReqQueueSizes setter, which rejects null and any
        /// list whose MinimumEntries or MaximumEntries differ from the current list's.
        /// </summary>
        private class ReqQueueSizesResponseFieldDescriptor : FieldDescriptor<BoundedList<UInt16>>
        {
            public override string ShortName { get { return "ReqQueueSizes"; } }

            public override string LongName { get { return "Req Queue Sizes"; } }

            public override string Description { get { return "Required queue sizes for link"; } }

            /// <summary>
            /// Returns list metadata with UInt16 elements; the null arguments leave the other list
            /// details unset.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<UInt16>(null, null, new ReqQueueSizesResponseFieldDescriptor(), null);
            }

            public override BoundedList<UInt16> GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetMulticastLinkConfigurationLegacyResponse).IsAssignableFrom(parent.GetType())) { return ((GetMulticastLinkConfigurationLegacyResponse)parent).ReqQueueSizes; }
                if (parent != null && typeof(SetMulticastLinkConfigurationLegacyRequest).IsAssignableFrom(parent.GetType())) { return ((SetMulticastLinkConfigurationLegacyRequest)parent).ReqQueueSizes; }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, BoundedList<UInt16> value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetMulticastLinkConfigurationLegacyResponse).IsAssignableFrom(parent.GetType())) { ((GetMulticastLinkConfigurationLegacyResponse)parent).ReqQueueSizes = value; }
                else if (parent != null && typeof(SetMulticastLinkConfigurationLegacyRequest).IsAssignableFrom(parent.GetType())) { ((SetMulticastLinkConfigurationLegacyRequest)parent).ReqQueueSizes = value; }
                else throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        #endregion
    }
}
