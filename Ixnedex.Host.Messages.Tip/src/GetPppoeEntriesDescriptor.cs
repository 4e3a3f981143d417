/*
 * Registers the get-PPPoE-entries message with the message framework by naming its request and
 * response types, ID, names, category and which fields belong to each side. It also offers two
 * converters: one turns a get request into an add response and the other turns a get response into
 * an add request, each handing the work to a method on the source message. The nested field
 * descriptors read and write values by testing the parent object's runtime type against the get
 * and add message classes, so one descriptor covers every message type that shares that field.
 */
using OltCommunicationLib;
using System;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class GetPppoeEntriesDescriptor : MessageDescriptor
    {
        public override Type RequestType { get { return typeof(GetPppoeEntriesRequest); } }

        public override Type ResponseType { get { return typeof(GetPppoeEntriesResponse); } }

        public override ushort MessageID { get { return 512; } }

        public override string ShortName { get { return "GetPppoeEntries"; } }

        public override string LongName { get { return "Get PPPoE Entries"; } }

        public override string Description { get { return "Get destination-based PPPoE entries"; } }

        public override ICategory Category { get { return Categories.Pppoe; } }

        /// <summary>
        /// A single converter is offered, which builds an AddPppoeEntriesResponse from a
        /// GetPppoeEntriesRequest through ToAddResponse; a new array is returned on each read.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetPppoeEntriesRequest, AddPppoeEntriesResponse>(
                        "To Add PPPoE Entries Response",
                        560,
                        ToAddResponse)
                };
            }
        }

        /// <summary>
        /// Mirrors RequestConverters on the response side, building an AddPppoeEntriesRequest from
        /// a GetPppoeEntriesResponse through ToAddRequest.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetPppoeEntriesResponse, AddPppoeEntriesRequest>(
                        "To Add PPPoE Entries Request",
                        560,
                        ToAddRequest)
                };
            }
        }

        /// <summary>
        /// Static wrapper so a method group can be handed to the converter constructor; the actual
        /// field copying lives in the request's own ToAddResponse.
        /// </summary>
        private static AddPppoeEntriesResponse ToAddResponse(GetPppoeEntriesRequest source)
        {
            return source.ToAddResponse();
        }

        private static AddPppoeEntriesRequest ToAddRequest(GetPppoeEntriesResponse source)
        {
            return source.ToAddRequest();
        }

        /// <summary>
        /// The full field set is the union of the request and response fields, with DestID
        /// appearing only once.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new DestIDIDFieldDescriptor(),
                new EntriesCountResponseFieldDescriptor(),
                new EntriesResponseFieldDescriptor()
            };
        }

        /// <summary>
        /// DestID is the only field present on both the request and the response, so it is the sole
        /// identifying field for pairing them.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new DestIDIDFieldDescriptor()
            };
        }

        /// <summary>
        /// The request carries only the destination; the count and the entry list exist only on the
        /// response side.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new DestIDIDFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new DestIDIDFieldDescriptor(),
                new EntriesCountResponseFieldDescriptor(),
                new EntriesResponseFieldDescriptor()
            };
        }

        /// <summary>
        /// Accepts the add messages as well as the get messages, so the same field can be read or
        /// written on objects produced by the converters above.
        /// </summary>
        private class DestIDIDFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName { get { return "DestID"; } }

            public override string LongName { get { return "Dest I D"; } }

            public override string Description { get { return "Target destination ID"; } }

            public override ushort GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                // The type tests run in a fixed order and the first match returns, so each parent
                // is read through exactly one cast.
                if (parent is GetPppoeEntriesRequest)
                {
                    return ((GetPppoeEntriesRequest)parent).DestID;
                }
                if (parent is GetPppoeEntriesResponse)
                {
                    return ((GetPppoeEntriesResponse)parent).DestID;
                }
                if (parent is AddPppoeEntriesRequest)
                {
                    return ((AddPppoeEntriesRequest)parent).DestID;
                }
                if (parent is AddPppoeEntriesResponse)
                {
                    return ((AddPppoeEntriesResponse)parent).DestID;
                }

                // Any other type, including null-free objects of an unrelated message, is rejected
                // here rather than returning a default of zero.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, ushort value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent is GetPppoeEntriesRequest)
                {
                    ((GetPppoeEntriesRequest)parent).DestID = value;
                    return;
                }
                if (parent is GetPppoeEntriesResponse)
                {
                    ((GetPppoeEntriesResponse)parent).DestID = value;
                    return;
                }
                if (parent is AddPppoeEntriesRequest)
                {
                    ((AddPppoeEntriesRequest)parent).DestID = value;
                    return;
                }
                if (parent is AddPppoeEntriesResponse)
                {
                    ((AddPppoeEntriesResponse)parent).DestID = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Read-only field, so there is no SetValue override; CanSetValue returning false tells
        /// callers not to try writing it.
        /// </summary>
        private class EntriesCountResponseFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName { get { return "EntriesCount"; } }

            public override string LongName { get { return "Entries Count"; } }

            public override string Description { get { return "Number of elements in Entries"; } }

            public override bool CanSetValue { get { return false; } }

            public override ushort GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                // Only the two message types that carry an entry list expose a count; passing a
                // get request or add response ends in the ArgumentException below.
                if (parent is GetPppoeEntriesResponse)
                {
                    return ((GetPppoeEntriesResponse)parent).EntriesCount;
                }
                if (parent is AddPppoeEntriesRequest)
                {
                    return ((AddPppoeEntriesRequest)parent).EntriesCount;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Exposes the whole entry list of the get response or add request as a single bounded-list
        /// value.
        /// </summary>
        private class EntriesResponseFieldDescriptor : FieldDescriptor<BoundedList<DestPppoeEntry>>
        {
            public override string ShortName { get { return "Entries"; } }

            public override string LongName { get { return "Entries"; } }

            public override string Description { get { return "PPPoE entries"; } }

            /// <summary>
            /// Builds list information around a fresh instance of this same descriptor; the other
            /// three constructor arguments are passed as null.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<DestPppoeEntry>(null, null, new EntriesResponseFieldDescriptor(), null);
            }

            public override BoundedList<DestPppoeEntry> GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent is GetPppoeEntriesResponse)
                {
                    return ((GetPppoeEntriesResponse)parent).Entries;
                }
                if (parent is AddPppoeEntriesRequest)
                {
                    return ((AddPppoeEntriesRequest)parent).Entries;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Replaces the parent's list reference with the given list rather than copying its
            /// elements into the existing list.
            /// </summary>
            public override void SetValue(object parent, BoundedList<DestPppoeEntry> value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent is GetPppoeEntriesResponse)
                {
                    ((GetPppoeEntriesResponse)parent).Entries = value;
                    return;
                }
                if (parent is AddPppoeEntriesRequest)
                {
                    ((AddPppoeEntriesRequest)parent).Entries = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
