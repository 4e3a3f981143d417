/*
 * Describes message 179, which writes the whole set of OLT layer 3 IP bridging entries, so the
 * host framework can view, edit and convert its fields. Its field descriptors reach Reserved and
 * LinkEntries on either SetL3AllIPBridgingEntriesRequest or GetL3AllIPBridgingEntriesResponse by
 * checking the parent's type, since both carry the same layout. Converters link this message to
 * message 178. A set request becomes a get response holding the same entries, and the empty set
 * response becomes a get request. The data travels in the request, so request fields are listed
 * instead of response fields.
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
    internal sealed class SetL3AllIPBridgingEntriesDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Works on both compatible types; any other object, such as the empty set response, raises
        /// ArgumentException.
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
            /// Sets the parent's Reserved directly; the setter on SetL3AllIPBridgingEntriesRequest
            /// accepts any UInt16 value.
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
        /// Read-only because both types compute LinkEntriesCount from the list; GetValue returns
        /// that list length as a Byte.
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
                // The count descriptor given here ties the list length to LinkEntriesCount.
                return new ListFieldInfo<OltL3LinkEntries>(null, null, new LinkEntriesCountResponseFieldDescriptor(), null);
            }

            /// <summary>
            /// Returns the list object itself, so callers that add or remove items change the
            /// message and its count in place.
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
            /// For SetL3AllIPBridgingEntriesRequest the replacement must be non-null and have the
            /// same MinimumEntries and MaximumEntries as the current list, or the setter throws.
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

        public override Type RequestType { get { return typeof(SetL3AllIPBridgingEntriesRequest); } }
        public override Type ResponseType { get { return typeof(SetL3AllIPBridgingEntriesResponse); } }
        /// <summary>
        /// 179 is this message; the converters below target 178, the matching get message.
        /// </summary>
        public override UInt16 MessageID { get { return 179; } }
        public override string ShortName { get { return "SetL3AllIPBridgingEntries"; } }
        public override string LongName { get { return "L3 Set All IP Bridging Entries"; } }
        public override string Description { get { return "Manage the entire collection of OLT L3 entries at once"; } }
        public override ICategory Category { get { return Ixnedex.Host.Messages.Tip.Categories.Layer3; } }

        /// <summary>
        /// A new array is built on each read. Its one converter turns a set request into a get
        /// response, copying Reserved and cloning the list in
        /// SetL3AllIPBridgingEntriesRequest.ToGetResponse.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetL3AllIPBridgingEntriesRequest, GetL3AllIPBridgingEntriesResponse>(
                        "To L3 Get All IP Bridging Entries Response", 178,
                        new MessagePartConverter<SetL3AllIPBridgingEntriesRequest, GetL3AllIPBridgingEntriesResponse>(ToGetResponse)),
                };
            }
        }

        /// <summary>
        /// The set response has no fields, so converting it yields a default
        /// GetL3AllIPBridgingEntriesRequest.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetL3AllIPBridgingEntriesResponse, GetL3AllIPBridgingEntriesRequest>(
                        "To L3 Get All IP Bridging Entries Request", 178,
                        new MessagePartConverter<SetL3AllIPBridgingEntriesResponse, GetL3AllIPBridgingEntriesRequest>(ToGetRequest)),
                };
            }
        }

        /// <summary>
        /// These adapters forward to the instance methods on the message types so they can be
        /// passed to MessagePartConverter.
        /// </summary>
        private static GetL3AllIPBridgingEntriesResponse ToGetResponse(SetL3AllIPBridgingEntriesRequest source) { return source.ToGetResponse(); }
        private static GetL3AllIPBridgingEntriesRequest ToGetRequest(SetL3AllIPBridgingEntriesResponse source) { return source.ToGetRequest(); }

        /// <summary>
        /// Order matches the packed request: Reserved (2 bytes), LinkEntriesCount (1 byte), then
        /// the entries.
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
        /// The request holds all of this message's data, so its field list equals GetAllFields; the
        /// response has no fields to list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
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
