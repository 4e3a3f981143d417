/*
 * Describes the delete-multicast-group-range message (ID 0x01CA) to the message framework. It
 * names the request and response classes, the display names, the IGMP category, how the message
 * converts into the related Get (0x01C8) and Add (0x01C9) messages, and which fields each side
 * exposes. The converter lists point at small static methods that only forward to conversion
 * methods on the message objects. Field access goes through three nested descriptor classes. Each
 * one reads or writes a named property on the message object passed as parent, after checking its
 * runtime type against the Get, Add and Delete request and response classes. Every getter builds
 * new arrays and new descriptor instances, so nothing is shared between calls.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

using Utilities;
using Utilities.Exceptions;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// The descriptor holds no fields of its own, and every override answers from constants or
    /// freshly built objects. Querying it repeatedly therefore gives the same results each time.
    /// </summary>
    sealed class DeleteOltIPMulticastGroupRangeDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get { return typeof (DeleteOltIPMulticastGroupRangeRequest); }
        }

        /// <summary>
        /// The framework pairs this response class with RequestType under the MessageID below. The
        /// field descriptors further down accept both classes among their possible parents.
        /// </summary>
        public override Type ResponseType
        {
            get { return typeof (DeleteOltIPMulticastGroupRangeResponse); }
        }

        /// <summary>
        /// This is the wire identifier of the Delete message. The converters below use 0x01C8 and
        /// 0x01C9 for the Get and Add messages of the same group-range family.
        /// </summary>
        public override UInt16 MessageID
        {
            get { return 0x01CA; }
        }

        public override String ShortName
        {
            get { return "DeleteOltIPMulticastGroupRange"; }
        }

        public override String LongName
        {
            get { return "Delete OLT IP Multicast Group Range"; }
        }

        public override String Description
        {
            get { return "Manage OLT IGMP info per-group range"; }
        }

        public override ICategory Category
        {
            get { return Categories.Igmp; }
        }
        /// <summary>
        /// Each call builds a new array, so a caller can hold or change the sequence without
        /// affecting later calls. The first entry turns a Delete request into a Get response, and
        /// the second turns it into an Add request. The hex number in each entry is the message ID
        /// of the target.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]{
                    new MessageConverter<DeleteOltIPMulticastGroupRangeRequest, GetOltIPMulticastGroupRangeResponse>("To Get OLT IP Multicast Group Range Response",
                                                                                                                    0x01C8,
                                                                                                                    ToGetResponse),
                    new MessageConverter<DeleteOltIPMulticastGroupRangeRequest, AddOltIPMulticastGroupRangeRequest>("To Add OLT IP Multicast Group Range Request",
                                                                                                                    0x01C9,
                                                                                                                    ToAddRequest)
                };
            }
        }
        /// <summary>
        /// This mirrors the request list on the response side. A Delete response converts to a Get
        /// request (0x01C8) or to an Add response (0x01C9).
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]{
                    new MessageConverter<DeleteOltIPMulticastGroupRangeResponse, GetOltIPMulticastGroupRangeRequest>("To Get OLT IP Multicast Group Range Request",
                                                                                                                    0x01C8,
                                                                                                                    ToGetRequest),
                    new MessageConverter<DeleteOltIPMulticastGroupRangeResponse, AddOltIPMulticastGroupRangeResponse>("To Add OLT IP Multicast Group Range Response",
                                                                                                                    0x01C9,
                                                                                                                    ToAddResponse)
                };
            }
        }

        /// <summary>
        /// The method only forwards to the request's own ToGetResponse, so the field-by-field
        /// mapping lives in the message class and not here.
        /// </summary>
        static GetOltIPMulticastGroupRangeResponse ToGetResponse(DeleteOltIPMulticastGroupRangeRequest source)
        {
            return source.ToGetResponse();
        }
        static AddOltIPMulticastGroupRangeRequest ToAddRequest(DeleteOltIPMulticastGroupRangeRequest source)
        {
            return source.ToAddRequest();
        }
        /// <summary>
        /// These are the response-side counterparts of the two methods above. Each forwards to
        /// ToGetRequest or ToAddResponse on the Delete response.
        /// </summary>
        static GetOltIPMulticastGroupRangeRequest ToGetRequest(DeleteOltIPMulticastGroupRangeResponse source)
        {
            return source.ToGetRequest();
        }
        static AddOltIPMulticastGroupRangeResponse ToAddResponse(DeleteOltIPMulticastGroupRangeResponse source)
        {
            return source.ToAddResponse();
        }

        /// <summary>
        /// It returns DomainId, EntriesCount and Entries, the same three as GetRequestFields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]{
                new DomainIdIDFieldDescriptor(),
                new EntriesCountResponseFieldDescriptor(),
                new EntriesResponseFieldDescriptor()
            };
        }
        /// <summary>
        /// The domain ID is the only identifying field. The count and the entry list are left out.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]{
                new DomainIdIDFieldDescriptor()
            };
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]{
                new DomainIdIDFieldDescriptor(),
                new EntriesCountResponseFieldDescriptor(),
                new EntriesResponseFieldDescriptor()
            };
        }
        /// <summary>
        /// Only DomainId is listed because the EntriesCount and Entries descriptors below throw
        /// ArgumentException when given a Delete response as parent.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]{
                new DomainIdIDFieldDescriptor()
            };
        }
        /// <summary>
        /// Reads and writes the UInt16 DomainId on all six Get, Add and Delete request and response
        /// classes. The type tests run in a fixed order, and the first class the parent is
        /// assignable to wins, so a derived object is handled by its base class's branch. Example:
        /// a DeleteOltIPMulticastGroupRangeResponse fails the first five tests and is read in the
        /// sixth.
        /// </summary>
        sealed class DomainIdIDFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override String ShortName
            {
                get { return "DomainId"; }
            }

            public override String LongName
            {
                get { return "Domain ID"; }
            }

            public override String Description
            {
                get { return "User-specified domain ID"; }
            }

            public override UInt16 GetValue(Object parent)
            {
                // The null test comes before any type test, so a missing parent raises
                // ArgumentNullException rather than the generic wrong-type error below.
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOltIPMulticastGroupRangeRequest).IsAssignableFrom(parent.GetType()))
                    return ((GetOltIPMulticastGroupRangeRequest)parent).DomainId;
                if (parent != null && typeof(GetOltIPMulticastGroupRangeResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltIPMulticastGroupRangeResponse)parent).DomainId;
                if (parent != null && typeof(AddOltIPMulticastGroupRangeRequest).IsAssignableFrom(parent.GetType()))
                    return ((AddOltIPMulticastGroupRangeRequest)parent).DomainId;
                if (parent != null && typeof(AddOltIPMulticastGroupRangeResponse).IsAssignableFrom(parent.GetType()))
                    return ((AddOltIPMulticastGroupRangeResponse)parent).DomainId;
                if (parent != null && typeof(DeleteOltIPMulticastGroupRangeRequest).IsAssignableFrom(parent.GetType()))
                    return ((DeleteOltIPMulticastGroupRangeRequest)parent).DomainId;
                // Any parent type not listed above ends in ArgumentException.
                if (parent != null && typeof(DeleteOltIPMulticastGroupRangeResponse).IsAssignableFrom(parent.GetType()))
                    return ((DeleteOltIPMulticastGroupRangeResponse)parent).DomainId;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// SetValue uses the same six-way dispatch as GetValue. At most one branch assigns, and
            /// an unknown type throws without changing any object.
            /// </summary>
            public override void SetValue(Object parent, UInt16 value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOltIPMulticastGroupRangeRequest).IsAssignableFrom(parent.GetType()))
                    ((GetOltIPMulticastGroupRangeRequest)parent).DomainId = value;
                else if (parent != null && typeof(GetOltIPMulticastGroupRangeResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOltIPMulticastGroupRangeResponse)parent).DomainId = value;
                else if (parent != null && typeof(AddOltIPMulticastGroupRangeRequest).IsAssignableFrom(parent.GetType()))
                    ((AddOltIPMulticastGroupRangeRequest)parent).DomainId = value;
                else if (parent != null && typeof(AddOltIPMulticastGroupRangeResponse).IsAssignableFrom(parent.GetType()))
                    ((AddOltIPMulticastGroupRangeResponse)parent).DomainId = value;
                else if (parent != null && typeof(DeleteOltIPMulticastGroupRangeRequest).IsAssignableFrom(parent.GetType()))
                    ((DeleteOltIPMulticastGroupRangeRequest)parent).DomainId = value;
                else if (parent != null && typeof(DeleteOltIPMulticastGroupRangeResponse).IsAssignableFrom(parent.GetType()))
                    ((DeleteOltIPMulticastGroupRangeResponse)parent).DomainId = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Gives a read-only view of EntriesCount on the three classes that carry an entry list:
        /// the Get response, the Add request and the Delete request. CanSetValue reports false and
        /// there is no SetValue override, so this descriptor supports reading only.
        /// </summary>
        sealed class EntriesCountResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override String ShortName
            {
                get { return "EntriesCount"; }
            }

            public override String LongName
            {
                get { return "Entries Count"; }
            }

            public override String Description
            {
                get { return "Number of elements in Entries"; }
            }

            public override Boolean CanSetValue
            {
                get
                {
                    return false;
                }
            }

            /// <summary>
            /// Unlike DomainId, this field does not accept the Get request or the Add and Delete
            /// responses. Those types fall through to ArgumentException.
            /// </summary>
            public override UInt16 GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOltIPMulticastGroupRangeResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltIPMulticastGroupRangeResponse)parent).EntriesCount;
                if (parent != null && typeof(AddOltIPMulticastGroupRangeRequest).IsAssignableFrom(parent.GetType()))
                    return ((AddOltIPMulticastGroupRangeRequest)parent).EntriesCount;
                if (parent != null && typeof(DeleteOltIPMulticastGroupRangeRequest).IsAssignableFrom(parent.GetType()))
                    return ((DeleteOltIPMulticastGroupRangeRequest)parent).EntriesCount;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Gets or replaces the whole Entries list on the same three classes that EntriesCount
        /// accepts.
        /// </summary>
        sealed class EntriesResponseFieldDescriptor : FieldDescriptor<BoundedList<OltIgmpPerGroupRangeEntry>>
        {
            public override String ShortName
            {
                get { return "Entries"; }
            }

            public override String LongName
            {
                get { return "Entries"; }
            }

            public override String Description
            {
                get { return "Per-group entries"; }
            }
            /// <summary>
            /// Describes the list's element type for list-aware callers and passes along a new
            /// instance of this same descriptor. The remaining three arguments are null.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<OltIgmpPerGroupRangeEntry>(null, null,
                                                                    new EntriesResponseFieldDescriptor(), null);
            }

            public override BoundedList<OltIgmpPerGroupRangeEntry> GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOltIPMulticastGroupRangeResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltIPMulticastGroupRangeResponse)parent).Entries;
                if (parent != null && typeof(AddOltIPMulticastGroupRangeRequest).IsAssignableFrom(parent.GetType()))
                    return ((AddOltIPMulticastGroupRangeRequest)parent).Entries;
                if (parent != null && typeof(DeleteOltIPMulticastGroupRangeRequest).IsAssignableFrom(parent.GetType()))
                    return ((DeleteOltIPMulticastGroupRangeRequest)parent).Entries;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Assigns the list through the target's Entries property. A parent outside the three
            /// supported classes throws ArgumentException, and the list is not stored anywhere.
            /// </summary>
            public override void SetValue(Object parent, BoundedList<OltIgmpPerGroupRangeEntry> value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOltIPMulticastGroupRangeResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOltIPMulticastGroupRangeResponse)parent).Entries = value;
                else if (parent != null && typeof(AddOltIPMulticastGroupRangeRequest).IsAssignableFrom(parent.GetType()))
                    ((AddOltIPMulticastGroupRangeRequest)parent).Entries = value;
                else if (parent != null && typeof(DeleteOltIPMulticastGroupRangeRequest).IsAssignableFrom(parent.GetType()))
                    ((DeleteOltIPMulticastGroupRangeRequest)parent).Entries = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
