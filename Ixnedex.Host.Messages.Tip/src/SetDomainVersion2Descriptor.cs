/*
 * Describes message 549, "Set Domain Version 2", to the message framework: which request and
 * response classes it uses, its display names and category, and how to turn a Set request or
 * response into the matching Get message. Nested field descriptors read and write each field on
 * any message object passed to them, checking the object's runtime type and casting to it. Every
 * call to the field-list methods and converter properties builds new descriptor and converter
 * instances, so nothing is shared between callers. The Id field works on all four Set and Get,
 * request and response classes; the other fields work only on the two classes that carry domain
 * settings.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Holds no state; every member returns a constant or a newly built object, so any instance
    /// gives the same answers.
    /// </summary>
    internal sealed class SetDomainVersion2Descriptor : MessageDescriptor
    {
        /// <summary>
        /// Ties this descriptor to its concrete request class; the field descriptors below also
        /// accept this type as a parent.
        /// </summary>
        public override System.Type RequestType
        {
            get { return typeof(SetDomainVersion2Request); }
        }

        /// <summary>
        /// The response class named here is one the Id descriptor can read and write, and it is the
        /// only field this descriptor lists for responses.
        /// </summary>
        public override System.Type ResponseType
        {
            get { return typeof(SetDomainVersion2Response); }
        }

        public override ushort MessageID
        {
            get { return 549; }
        }

        public override string ShortName
        {
            get { return "SetDomainVersion2"; }
        }

        public override string LongName
        {
            get { return "Set Domain Version 2"; }
        }

        public override string Description
        {
            get { return "Manage user-defined domains"; }
        }

        /// <summary>
        /// Puts this message in the Domain group together with any other descriptors that return
        /// Categories.Domain.
        /// </summary>
        public override Ixnedex.Host.MessageFramework.ICategory Category { get { return Categories.Domain; } }

        /// <summary>
        /// Gives exactly one request converter, labeled for display and paired with the number
        /// 0x0224 and the static ToGetResponse method. A new array and converter are built on each
        /// read of the property.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] { new MessageConverter<SetDomainVersion2Request, GetDomainVersion2Response>("To Get Domain Version 2 Response", 0x0224, ToGetResponse) }; } }

        /// <summary>
        /// Mirrors RequestConverters in the other direction: a Set response becomes a Get request
        /// through ToGetRequest.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] { new MessageConverter<SetDomainVersion2Response, GetDomainVersion2Request>("To Get Domain Version 2 Request", 0x0224, ToGetRequest) }; } }

        /// <summary>
        /// A static method-group target for the converter; the mapping itself is done by the
        /// request's own ToGetResponse.
        /// </summary>
        private static GetDomainVersion2Response ToGetResponse(SetDomainVersion2Request source)
        {
            return source.ToGetResponse();
        }

        /// <summary>
        /// The response's own ToGetRequest does the mapping; this wrapper only fits the converter's
        /// delegate shape.
        /// </summary>
        private static GetDomainVersion2Request ToGetRequest(SetDomainVersion2Response source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// The only identifying field. Unlike the other descriptors, it accepts all four Set and
        /// Get, request and response classes, so the domain Id can be read from or written to
        /// either side of either exchange.
        /// </summary>
        private class IdIDFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName { get { return "Id"; } }

            public override string LongName { get { return "ID"; } }

            public override string Description { get { return "Domain ID (user-defined)"; } }

            public override ushort GetValue(object parent)
            {
                // A null parent throws ArgumentNullException, which callers can tell apart from
                // the ArgumentException thrown below for an unsupported type.
                if (parent == null) throw new ArgumentNullException("parent");
                // IsAssignableFrom on the runtime type also accepts subclasses. The checks run in
                // the order written and the first match returns, so at most one cast is made.
                if (parent != null && typeof(SetDomainVersion2Request).IsAssignableFrom(parent.GetType()))
                    return ((SetDomainVersion2Request)parent).Id;
                if (parent != null && typeof(SetDomainVersion2Response).IsAssignableFrom(parent.GetType()))
                    return ((SetDomainVersion2Response)parent).Id;
                if (parent != null && typeof(GetDomainVersion2Request).IsAssignableFrom(parent.GetType()))
                    return ((GetDomainVersion2Request)parent).Id;
                if (parent != null && typeof(GetDomainVersion2Response).IsAssignableFrom(parent.GetType()))
                    return ((GetDomainVersion2Response)parent).Id;
                // Reached for any other parent type, for example a GetOnuHoldoverRequest, which
                // has no Id property.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Matches type by type with GetValue, so any parent that can be read can also be
            /// written; each branch returns right after assigning.
            /// </summary>
            public override void SetValue(object parent, ushort value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(SetDomainVersion2Request).IsAssignableFrom(parent.GetType()))
                {
                    ((SetDomainVersion2Request)parent).Id = value;
                    return;
                }
                if (parent != null && typeof(SetDomainVersion2Response).IsAssignableFrom(parent.GetType()))
                {
                    ((SetDomainVersion2Response)parent).Id = value;
                    return;
                }
                if (parent != null && typeof(GetDomainVersion2Request).IsAssignableFrom(parent.GetType()))
                {
                    ((GetDomainVersion2Request)parent).Id = value;
                    return;
                }
                if (parent != null && typeof(GetDomainVersion2Response).IsAssignableFrom(parent.GetType()))
                {
                    ((GetDomainVersion2Response)parent).Id = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Supports only SetDomainVersion2Request and GetDomainVersion2Response. Passing a
        /// SetDomainVersion2Response or GetDomainVersion2Request throws ArgumentException, because
        /// neither class is checked here.
        /// </summary>
        private class FlagsRequestFieldDescriptor : FieldDescriptor<DomainFlags>
        {
            public override string ShortName { get { return "Flags"; } }

            public override string LongName { get { return "Flags"; } }

            public override string Description { get { return "Domain flags"; } }

            /// <summary>
            /// For a SetDomainVersion2Request parent, the value comes from the request's Flags
            /// property; for a GetDomainVersion2Response, from the response's.
            /// </summary>
            public override DomainFlags GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(SetDomainVersion2Request).IsAssignableFrom(parent.GetType()))
                    return ((SetDomainVersion2Request)parent).Flags;
                if (parent != null && typeof(GetDomainVersion2Response).IsAssignableFrom(parent.GetType()))
                    return ((GetDomainVersion2Response)parent).Flags;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, DomainFlags value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(SetDomainVersion2Request).IsAssignableFrom(parent.GetType()))
                {
                    ((SetDomainVersion2Request)parent).Flags = value;
                    return;
                }
                if (parent != null && typeof(GetDomainVersion2Response).IsAssignableFrom(parent.GetType()))
                {
                    ((GetDomainVersion2Response)parent).Flags = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Same two supported parent types as the Flags descriptor; the value is a raw byte copied
        /// to and from the parent's property.
        /// </summary>
        private class DownstreamTableSizeRequestFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName { get { return "DownstreamTableSize"; } }

            public override string LongName { get { return "Downstream Table Size"; } }

            public override string Description { get { return "Downstream domain filter rules table size (4..64)"; } }

            public override byte GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(SetDomainVersion2Request).IsAssignableFrom(parent.GetType()))
                    return ((SetDomainVersion2Request)parent).DownstreamTableSize;
                if (parent != null && typeof(GetDomainVersion2Response).IsAssignableFrom(parent.GetType()))
                    return ((GetDomainVersion2Response)parent).DownstreamTableSize;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// The 4..64 range is stated only in Description; this method passes any byte value
            /// straight to the parent's property.
            /// </summary>
            public override void SetValue(object parent, byte value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(SetDomainVersion2Request).IsAssignableFrom(parent.GetType()))
                {
                    ((SetDomainVersion2Request)parent).DownstreamTableSize = value;
                    return;
                }
                if (parent != null && typeof(GetDomainVersion2Response).IsAssignableFrom(parent.GetType()))
                {
                    ((GetDomainVersion2Response)parent).DownstreamTableSize = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Built like the downstream descriptor, with the same two parent types, and reads and
        /// writes UpstreamTableSize instead.
        /// </summary>
        private class UpstreamTableSizeRequestFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName { get { return "UpstreamTableSize"; } }

            public override string LongName { get { return "Upstream Table Size"; } }

            public override string Description { get { return "Upstream domain filter rules table size (4..64)"; } }

            public override byte GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(SetDomainVersion2Request).IsAssignableFrom(parent.GetType()))
                    return ((SetDomainVersion2Request)parent).UpstreamTableSize;
                if (parent != null && typeof(GetDomainVersion2Response).IsAssignableFrom(parent.GetType()))
                    return ((GetDomainVersion2Response)parent).UpstreamTableSize;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, byte value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(SetDomainVersion2Request).IsAssignableFrom(parent.GetType()))
                {
                    ((SetDomainVersion2Request)parent).UpstreamTableSize = value;
                    return;
                }
                if (parent != null && typeof(GetDomainVersion2Response).IsAssignableFrom(parent.GetType()))
                {
                    ((GetDomainVersion2Response)parent).UpstreamTableSize = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Built like the downstream descriptor as well, and reads and writes MulticastTableSize;
        /// the same 4..64 text appears only in its description.
        /// </summary>
        private class MulticastTableSizeRequestFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName { get { return "MulticastTableSize"; } }

            public override string LongName { get { return "Multicast Table Size"; } }

            public override string Description { get { return "Multicast domain filter rules table size (4..64)"; } }

            public override byte GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(SetDomainVersion2Request).IsAssignableFrom(parent.GetType()))
                    return ((SetDomainVersion2Request)parent).MulticastTableSize;
                if (parent != null && typeof(GetDomainVersion2Response).IsAssignableFrom(parent.GetType()))
                    return ((GetDomainVersion2Response)parent).MulticastTableSize;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, byte value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(SetDomainVersion2Request).IsAssignableFrom(parent.GetType()))
                {
                    ((SetDomainVersion2Request)parent).MulticastTableSize = value;
                    return;
                }
                if (parent != null && typeof(GetDomainVersion2Response).IsAssignableFrom(parent.GetType()))
                {
                    ((GetDomainVersion2Response)parent).MulticastTableSize = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Exposes the number of multicast links as its own field, separate from the list itself.
        /// </summary>
        private class MulticastLinksCountRequestFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName { get { return "MulticastLinksCount"; } }

            public override string LongName { get { return "Multicast Links Count"; } }

            public override string Description { get { return "Number of elements in Multicast Links"; } }

            /// <summary>
            /// Marks the count as not settable, and this class overrides only GetValue, so the
            /// count can be read here but not written through this descriptor.
            /// </summary>
            public override bool CanSetValue
            {
                get { return false; }
            }

            public override byte GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(SetDomainVersion2Request).IsAssignableFrom(parent.GetType()))
                    return ((SetDomainVersion2Request)parent).MulticastLinksCount;
                if (parent != null && typeof(GetDomainVersion2Response).IsAssignableFrom(parent.GetType()))
                    return ((GetDomainVersion2Response)parent).MulticastLinksCount;
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// The field value is the whole BoundedList of DomainMulticastLink items, not a single
        /// element.
        /// </summary>
        private class MulticastLinksRequestFieldDescriptor : FieldDescriptor<BoundedList<DomainMulticastLink>>
        {
            public override string ShortName { get { return "MulticastLinks"; } }

            public override string LongName { get { return "Multicast Links"; } }

            public override string Description { get { return "Multicast link provisioning"; } }

            /// <summary>
            /// Returns new list metadata on each call; it wraps a fresh instance of this same
            /// descriptor, with 4 as the second argument and null as the first and last.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<DomainMulticastLink>(null, 4, new MulticastLinksRequestFieldDescriptor(), null);
            }

            public override BoundedList<DomainMulticastLink> GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(SetDomainVersion2Request).IsAssignableFrom(parent.GetType()))
                    return ((SetDomainVersion2Request)parent).MulticastLinks;
                if (parent != null && typeof(GetDomainVersion2Response).IsAssignableFrom(parent.GetType()))
                    return ((GetDomainVersion2Response)parent).MulticastLinks;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Replaces the parent's list reference with the given list; the items are not copied
            /// one by one.
            /// </summary>
            public override void SetValue(object parent, BoundedList<DomainMulticastLink> value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(SetDomainVersion2Request).IsAssignableFrom(parent.GetType()))
                {
                    ((SetDomainVersion2Request)parent).MulticastLinks = value;
                    return;
                }
                if (parent != null && typeof(GetDomainVersion2Response).IsAssignableFrom(parent.GetType()))
                {
                    ((GetDomainVersion2Response)parent).MulticastLinks = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Returns seven new descriptors. The array order is the order callers see when they
        /// enumerate the fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new IdIDFieldDescriptor(),
                new FlagsRequestFieldDescriptor(),
                new DownstreamTableSizeRequestFieldDescriptor(),
                new UpstreamTableSizeRequestFieldDescriptor(),
                new MulticastTableSizeRequestFieldDescriptor(),
                new MulticastLinksCountRequestFieldDescriptor(),
                new MulticastLinksRequestFieldDescriptor()
            };
        }

        /// <summary>
        /// Only Id identifies a domain. This matches IdIDFieldDescriptor being the one descriptor
        /// that works on both Set and Get messages in either direction.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new IdIDFieldDescriptor()
            };
        }

        /// <summary>
        /// Lists the same seven descriptors, in the same order, as GetAllFields, so every field,
        /// including the read-only link count, is part of the request.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new IdIDFieldDescriptor(),
                new FlagsRequestFieldDescriptor(),
                new DownstreamTableSizeRequestFieldDescriptor(),
                new UpstreamTableSizeRequestFieldDescriptor(),
                new MulticastTableSizeRequestFieldDescriptor(),
                new MulticastLinksCountRequestFieldDescriptor(),
                new MulticastLinksRequestFieldDescriptor()
            };
        }

        /// <summary>
        /// A response exposes only its Id. SetDomainVersion2Response is accepted only by
        /// IdIDFieldDescriptor, so listing any other descriptor here would throw on a response
        /// parent.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new IdIDFieldDescriptor()
            };
        }
    }
}
