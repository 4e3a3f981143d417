/*
 * Describes message 340 to the message framework: its request and response types, number, names
 * and category, plus field descriptors that read and write fields on message objects by testing
 * their runtime type. The nested descriptors are shared across the Get, Add and Delete per-group
 * messages. DomainId is handled on all six request and response types, while EntriesCount and
 * Entries apply only to the three that carry a list. The converter properties wrap each message's
 * own conversion methods so the framework can turn an Add message into the matching Get or Delete
 * message. Every call builds fresh descriptor and converter instances.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Manage OLT IGMP info per-group
    /// </summary>
    internal sealed class AddOltIPMulticastPerGroupInfoDescriptor : MessageDescriptor
    {
        /// <summary>
        /// DomainId accessor shared by six message types: the Get, Add and Delete requests and
        /// responses. It is the one field listed by GetIDFields.
        /// </summary>
        private sealed class DomainIdIDFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName { get { return "DomainId"; } }
            public override string LongName { get { return "Domain ID"; } }
            public override String Description { get { return "User-specified domain ID"; } }

            /// <summary>
            /// A null parent throws ArgumentNullException before any type test. The types are then
            /// tried in order and the first assignable match wins; any other type throws
            /// ArgumentException. Example: a DeleteOltIPMulticastPerGroupInfoResponse with DomainId
            /// 7 fails the first five tests and returns 7.
            /// </summary>
            public override UInt16 GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof (GetOltIPMulticastPerGroupInfoRequest).IsAssignableFrom(parent.GetType()))
                    return ((GetOltIPMulticastPerGroupInfoRequest) parent).DomainId;
                else if (parent != null && typeof (GetOltIPMulticastPerGroupInfoResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltIPMulticastPerGroupInfoResponse) parent).DomainId;
                else if (parent != null && typeof (AddOltIPMulticastPerGroupInfoRequest).IsAssignableFrom(parent.GetType()))
                    return ((AddOltIPMulticastPerGroupInfoRequest) parent).DomainId;
                else if (parent != null && typeof (AddOltIPMulticastPerGroupInfoResponse).IsAssignableFrom(parent.GetType()))
                    return ((AddOltIPMulticastPerGroupInfoResponse) parent).DomainId;
                else if (parent != null && typeof (DeleteOltIPMulticastPerGroupInfoRequest).IsAssignableFrom(parent.GetType()))
                    return ((DeleteOltIPMulticastPerGroupInfoRequest) parent).DomainId;
                else if (parent != null && typeof (DeleteOltIPMulticastPerGroupInfoResponse).IsAssignableFrom(parent.GetType()))
                    return ((DeleteOltIPMulticastPerGroupInfoResponse) parent).DomainId;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Mirrors GetValue's type order and writes the value into the given object in place.
            /// The same null and wrong-type exceptions apply.
            /// </summary>
            public override void SetValue(Object parent, UInt16 value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof (GetOltIPMulticastPerGroupInfoRequest).IsAssignableFrom(parent.GetType()))
                    ((GetOltIPMulticastPerGroupInfoRequest)parent).DomainId = value;
                else if (parent != null && typeof (GetOltIPMulticastPerGroupInfoResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOltIPMulticastPerGroupInfoResponse)parent).DomainId = value;
                else if (parent != null && typeof (AddOltIPMulticastPerGroupInfoRequest).IsAssignableFrom(parent.GetType()))
                    ((AddOltIPMulticastPerGroupInfoRequest)parent).DomainId = value;
                else if (parent != null && typeof (AddOltIPMulticastPerGroupInfoResponse).IsAssignableFrom(parent.GetType()))
                    ((AddOltIPMulticastPerGroupInfoResponse)parent).DomainId = value;
                else if (parent != null && typeof (DeleteOltIPMulticastPerGroupInfoRequest).IsAssignableFrom(parent.GetType()))
                    ((DeleteOltIPMulticastPerGroupInfoRequest)parent).DomainId = value;
                else if (parent != null && typeof (DeleteOltIPMulticastPerGroupInfoResponse).IsAssignableFrom(parent.GetType()))
                    ((DeleteOltIPMulticastPerGroupInfoResponse)parent).DomainId = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Read-only count of the Entries list, defined only for the three types that carry one:
        /// the Get response, the Add request and the Delete request. Because CanSetValue is false,
        /// the count follows the list rather than being stored; the Delete request computes it from
        /// Entries.Count.
        /// </summary>
        private sealed class EntriesCountResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName { get { return "EntriesCount"; } }
            public override string LongName { get { return "Entries Count"; } }
            public override String Description { get { return "Number of elements in Entries"; } }

            /// <summary>
            /// If this is true, values returned by `GetValue` can be passed to `SetValue`.
            /// </summary>
            public override bool CanSetValue { get { return false; } }

            /// <summary>
            /// The Add and Delete responses have no entries, so passing either of them here falls
            /// through to ArgumentException.
            /// </summary>
            public override UInt16 GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof (GetOltIPMulticastPerGroupInfoResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltIPMulticastPerGroupInfoResponse) parent).EntriesCount;
                else if (parent != null && typeof (AddOltIPMulticastPerGroupInfoRequest).IsAssignableFrom(parent.GetType()))
                    return ((AddOltIPMulticastPerGroupInfoRequest) parent).EntriesCount;
                else if (parent != null && typeof (DeleteOltIPMulticastPerGroupInfoRequest).IsAssignableFrom(parent.GetType()))
                    return ((DeleteOltIPMulticastPerGroupInfoRequest) parent).EntriesCount;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accessor for the per-group entry list on the same three list-carrying types as
        /// EntriesCount.
        /// </summary>
        private sealed class EntriesResponseFieldDescriptor : FieldDescriptor<BoundedList<OltIgmpPerGroupEntry>>
        {
            public override string ShortName { get { return "Entries"; } }
            public override string LongName { get { return "Entries"; } }
            public override String Description { get { return "Per-group entries"; } }

            /// <summary>
            /// The two null bounds are passed as they stand; the count field given here is
            /// EntriesCount.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<OltIgmpPerGroupEntry>(null, null, new EntriesCountResponseFieldDescriptor());
            }

            /// <summary>
            /// For the Delete request, this returns the object's own list, since its Entries getter
            /// returns the field directly.
            /// </summary>
            public override BoundedList<OltIgmpPerGroupEntry> GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof (GetOltIPMulticastPerGroupInfoResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltIPMulticastPerGroupInfoResponse) parent).Entries;
                else if (parent != null && typeof (AddOltIPMulticastPerGroupInfoRequest).IsAssignableFrom(parent.GetType()))
                    return ((AddOltIPMulticastPerGroupInfoRequest) parent).Entries;
                else if (parent != null && typeof (DeleteOltIPMulticastPerGroupInfoRequest).IsAssignableFrom(parent.GetType()))
                    return ((DeleteOltIPMulticastPerGroupInfoRequest) parent).Entries;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// For the Delete request, assignment goes through its Entries setter. That setter
            /// throws on null and on a list whose MinimumEntries or MaximumEntries differ from the
            /// current list.
            /// </summary>
            public override void SetValue(Object parent, BoundedList<OltIgmpPerGroupEntry> value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof (GetOltIPMulticastPerGroupInfoResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOltIPMulticastPerGroupInfoResponse)parent).Entries = value;
                else if (parent != null && typeof (AddOltIPMulticastPerGroupInfoRequest).IsAssignableFrom(parent.GetType()))
                    ((AddOltIPMulticastPerGroupInfoRequest)parent).Entries = value;
                else if (parent != null && typeof (DeleteOltIPMulticastPerGroupInfoRequest).IsAssignableFrom(parent.GetType()))
                    ((DeleteOltIPMulticastPerGroupInfoRequest)parent).Entries = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// The request and response pair for message 340. Both types also report 340 through
        /// IMessagePart.MessageID, and the two numbers must agree.
        /// </summary>
        public override Type RequestType { get { return typeof (AddOltIPMulticastPerGroupInfoRequest); } }

        public override Type ResponseType { get { return typeof (AddOltIPMulticastPerGroupInfoResponse); } }

        public override UInt16 MessageID { get { return 340; } }

        public override string ShortName { get { return "AddOltIPMulticastPerGroupInfo"; } }
        public override string LongName { get { return "Add OLT IP Multicast Per Group Info"; } }
        public override String Description { get { return "Manage OLT IGMP info per-group"; } }
        public override ICategory Category { get { return Categories.Igmp; } }

        /// <summary>
        /// Each access builds a new array. Each converter carries a label, the Igmp category, the
        /// target message number (339 or 341) and a static adapter that does the conversion.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<AddOltIPMulticastPerGroupInfoRequest, GetOltIPMulticastPerGroupInfoResponse>("To Get OLT IP Multicast Per Group Info Response", Categories.Igmp, 339, ToGetResponse),
                    new MessageConverter<AddOltIPMulticastPerGroupInfoRequest, DeleteOltIPMulticastPerGroupInfoRequest>("To Delete OLT IP Multicast Per Group Info Request", Categories.Igmp, 341, ToDeleteRequest)
                };
            }
        }

        /// <summary>
        /// Converters for the Add response, targeting the Get request (339) and the Delete response
        /// (341).
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<AddOltIPMulticastPerGroupInfoResponse, GetOltIPMulticastPerGroupInfoRequest>("To Get OLT IP Multicast Per Group Info Request", Categories.Igmp, 339, ToGetRequest),
                    new MessageConverter<AddOltIPMulticastPerGroupInfoResponse, DeleteOltIPMulticastPerGroupInfoResponse>("To Delete OLT IP Multicast Per Group Info Response", Categories.Igmp, 341, ToDeleteResponse)
                };
            }
        }

        /// <summary>
        /// These static adapters give each converter a delegate of the source-to-target shape and
        /// forward to the source's own method. A null source therefore throws
        /// NullReferenceException.
        /// </summary>
        private static GetOltIPMulticastPerGroupInfoResponse ToGetResponse(AddOltIPMulticastPerGroupInfoRequest source)
        {
            return source.ToGetResponse();
        }

        private static DeleteOltIPMulticastPerGroupInfoRequest ToDeleteRequest(AddOltIPMulticastPerGroupInfoRequest source)
        {
            return source.ToDeleteRequest();
        }

        private static GetOltIPMulticastPerGroupInfoRequest ToGetRequest(AddOltIPMulticastPerGroupInfoResponse source)
        {
            return source.ToGetRequest();
        }

        private static DeleteOltIPMulticastPerGroupInfoResponse ToDeleteResponse(AddOltIPMulticastPerGroupInfoResponse source)
        {
            return source.ToDeleteResponse();
        }
        

        /// <summary>
        /// Fields are returned in the order DomainId, EntriesCount, Entries.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new DomainIdIDFieldDescriptor(),
                new EntriesCountResponseFieldDescriptor(),
                new EntriesResponseFieldDescriptor(),
            };
        }
        
        /// <summary>
        /// DomainId is the only ID field. The Delete request's SendResult likewise checks that
        /// DomainId matches between the request and the response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new DomainIdIDFieldDescriptor(),
            };
        }
        
        /// <summary>
        /// Request fields are the same three as GetAllFields, because the Add request carries the
        /// entry list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new DomainIdIDFieldDescriptor(),
                new EntriesCountResponseFieldDescriptor(),
                new EntriesResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// Only DomainId appears in the response, matching the Add response, which packs nothing
        /// else.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new DomainIdIDFieldDescriptor(),
            };
        }
    }
}
