/*
 * Describes message 178, which reads the whole set of OLT layer 3 IP bridging entries at once, so
 * the host framework can show, edit and convert its fields. Each nested field descriptor checks
 * the parent object's type before reading or writing a field. The descriptors accept both
 * GetL3AllIPBridgingEntriesResponse and SetL3AllIPBridgingEntriesRequest, because both carry the
 * same Reserved and LinkEntries layout. The request and response converters pair this message with
 * message 179. A get request becomes a set response, and a get response becomes a set request.
 */
using System;
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    #region Descriptors
    internal sealed class GetL3AllIPBridgingEntriesDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Exposes the two-byte Reserved field of either of the two compatible message types; any
        /// other parent type raises ArgumentException rather than yielding a default value.
        /// </summary>
        private class ReservedResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName { get { return "Reserved"; } }
            public override string LongName { get { return "Reserved"; } }
            public override string Description { get { return "Reserved -- do not use"; } }

            public override UInt16 GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent is GetL3AllIPBridgingEntriesResponse)
                    return ((GetL3AllIPBridgingEntriesResponse)parent).Reserved;
                if (parent is SetL3AllIPBridgingEntriesRequest)
                    return ((SetL3AllIPBridgingEntriesRequest)parent).Reserved;

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes go straight to the parent's Reserved property, which takes any UInt16 value,
            /// including 0, the value a new SetL3AllIPBridgingEntriesRequest starts with.
            /// </summary>
            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent is GetL3AllIPBridgingEntriesResponse)
                    ((GetL3AllIPBridgingEntriesResponse)parent).Reserved = value;
                else if (parent is SetL3AllIPBridgingEntriesRequest)
                    ((SetL3AllIPBridgingEntriesRequest)parent).Reserved = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// CanSetValue is false because both message types compute the count from LinkEntries.Count
        /// rather than storing it, so changing the count means adding or removing list entries.
        /// </summary>
        private class LinkEntriesCountResponseFieldDescriptor : FieldDescriptor<Byte>
        {
            public override string ShortName { get { return "LinkEntriesCount"; } }
            public override string LongName { get { return "Link Entries Count"; } }
            public override string Description { get { return "Number of elements in Link Entries"; } }

            public override bool CanSetValue { get { return false; } }

            public override Byte GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent is GetL3AllIPBridgingEntriesResponse)
                    return ((GetL3AllIPBridgingEntriesResponse)parent).LinkEntriesCount;
                if (parent is SetL3AllIPBridgingEntriesRequest)
                    return ((SetL3AllIPBridgingEntriesRequest)parent).LinkEntriesCount;

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        private class LinkEntriesResponseFieldDescriptor : FieldDescriptor<BoundedList<OltL3LinkEntries>>
        {
            public override string ShortName { get { return "LinkEntries"; } }
            public override string LongName { get { return "Link Entries"; } }
            public override string Description { get { return "List of links with IP bridging entries"; } }

            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<OltL3LinkEntries>(null, null, new LinkEntriesResponseFieldDescriptor(), null);
            }

            /// <summary>
            /// Returns the list object itself, so items added or removed through the returned
            /// BoundedList change the message, and its count, in place.
            /// </summary>
            public override BoundedList<OltL3LinkEntries> GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent is GetL3AllIPBridgingEntriesResponse)
                    return ((GetL3AllIPBridgingEntriesResponse)parent).LinkEntries;
                if (parent is SetL3AllIPBridgingEntriesRequest)
                    return ((SetL3AllIPBridgingEntriesRequest)parent).LinkEntries;

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// On SetL3AllIPBridgingEntriesRequest the replacement passes through a setter that
            /// throws for null and for a list whose MinimumEntries or MaximumEntries differ from
            /// the current list.
            /// </summary>
            public override void SetValue(object parent, BoundedList<OltL3LinkEntries> value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent is GetL3AllIPBridgingEntriesResponse)
                    ((GetL3AllIPBridgingEntriesResponse)parent).LinkEntries = value;
                else if (parent is SetL3AllIPBridgingEntriesRequest)
                    ((SetL3AllIPBridgingEntriesRequest)parent).LinkEntries = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        public override Type RequestType { get { return typeof(GetL3AllIPBridgingEntriesRequest); } }
        public override Type ResponseType { get { return typeof(GetL3AllIPBridgingEntriesResponse); } }
        /// <summary>
        /// 178 identifies this message; the paired set message is 179, which the converters below
        /// give as their target ID.
        /// </summary>
        public override UInt16 MessageID { get { return 178; } }
        public override string ShortName { get { return "GetL3AllIPBridgingEntries"; } }
        public override string LongName { get { return "L3 Get All IP Bridging Entries"; } }
        public override string Description { get { return "Manage the entire collection of OLT L3 entries at once"; } }
        public override ICategory Category { get { return Ixnedex.Host.Messages.Tip.Categories.Layer3; } }

        /// <summary>
        /// A new array is built on each read. Its one converter turns a get request into a set
        /// response through GetL3AllIPBridgingEntriesRequest.ToSetResponse.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetL3AllIPBridgingEntriesRequest, SetL3AllIPBridgingEntriesResponse>(
                        "To L3 Set All IP Bridging Entries Response", 179,
                        new MessagePartConverter<GetL3AllIPBridgingEntriesRequest, SetL3AllIPBridgingEntriesResponse>(ToSetResponse)),
                };
            }
        }

        /// <summary>
        /// Turns a get response into a set request tagged with ID 179; the conversion itself is
        /// done by ToSetRequest on the response type.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetL3AllIPBridgingEntriesResponse, SetL3AllIPBridgingEntriesRequest>(
                        "To L3 Set All IP Bridging Entries Request", 179,
                        new MessagePartConverter<GetL3AllIPBridgingEntriesResponse, SetL3AllIPBridgingEntriesRequest>(ToSetRequest)),
                };
            }
        }

        private static SetL3AllIPBridgingEntriesResponse ToSetResponse(GetL3AllIPBridgingEntriesRequest source) { return source.ToSetResponse(); }
        private static SetL3AllIPBridgingEntriesRequest ToSetRequest(GetL3AllIPBridgingEntriesResponse source) { return source.ToSetRequest(); }

        /// <summary>
        /// Field order follows the layout packed by SetL3AllIPBridgingEntriesRequest: a two-byte
        /// Reserved value, a one-byte count, then each link entry.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new ReservedResponseFieldDescriptor(),
                new LinkEntriesCountResponseFieldDescriptor(),
                new LinkEntriesResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// The response carries all three fields of the message, so this list matches GetAllFields;
        /// each call returns new descriptor instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new ReservedResponseFieldDescriptor(),
                new LinkEntriesCountResponseFieldDescriptor(),
                new LinkEntriesResponseFieldDescriptor(),
            };
        }
    }
    #endregion
}
