/*
 * Describes the delete-domain-rules message (ID 404) to the message framework: which request and
 * response classes it uses, its names and category, how each side converts into the matching Get
 * (402) and Set (403) messages, and one descriptor per field. Every field descriptor reads or
 * writes a property on an untyped parent by testing the parent's runtime type against a fixed list
 * of Get, Set and Delete request and response classes, in a fixed order, and throws when none
 * matches. Converter and descriptor arrays are built anew on each access or call. Count fields are
 * read-only and are linked to their lists through GetListInfo, which also fixes each list's
 * maximum length.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
namespace Ixnedex.Host.Messages.Tip
{
    //BEGEN-GEN_FILE_WARNING
    internal sealed class DeleteOltDomainRulesDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The request and response types named here must match the classes the field descriptors
        /// below cast to. A DeleteOltDomainRulesRequest parent is handled by every field
        /// descriptor, but a DeleteOltDomainRulesResponse only by DomainId.
        /// </summary>
        public override Type RequestType
        {
            get
            {
                return typeof(DeleteOltDomainRulesRequest);
            }
        }

        public override Type ResponseType
        {
            get
            {
                return typeof(DeleteOltDomainRulesResponse);
            }
        }

        /// <summary>
        /// 404 is this Delete message's ID; the converters below pass 402 and 403 alongside their
        /// Get and Set targets, so the three numbers sit side by side.
        /// </summary>
        public override ushort MessageID
        {
            get
            {
                return 404;
            }
        }

        public override string ShortName
        {
            get
            {
                return "DeleteOltDomainRules";
            }
        }

        public override string LongName
        {
            get
            {
                return "Delete OLT Domain Rules";
            }
        }

        public override string Description
        {
            get
            {
                return "Manage global rules per domain";
            }
        }

        public override ICategory Category
        {
            get
            {
                return Categories.Classification;
            }
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Two converters turn a delete request into other messages, and they are not
                // symmetric. The Get conversion produces a Get response, not a Get request, while
                // the Set conversion produces a Set request. The numbers 402 and 403 travel with
                // each converter next to its label.
                return new IMessageConverter[]
		{
                    new MessageConverter<DeleteOltDomainRulesRequest, GetOltDomainRulesResponse>
                    ("To Get OLT Domain Rules Response", 402,
                                ToGetResponse),
                    new MessageConverter<DeleteOltDomainRulesRequest, SetOltDomainRulesRequest>
                    ("To Set OLT Domain Rules Request", 403,
                                ToSetRequest)
                            
		};
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // This mirrors the request side but is crossed over: a delete response becomes a
                // Get request and a Set response. According to GetResponseFields the response
                // holds only DomainId, so anything these conversions carry beyond that comes from
                // the response's own methods.
                return new IMessageConverter[]
		{
                    new MessageConverter<DeleteOltDomainRulesResponse, GetOltDomainRulesRequest>
                    ("To Get OLT Domain Rules Request", 402,
                                ToGetRequest),
                    new MessageConverter<DeleteOltDomainRulesResponse, SetOltDomainRulesResponse>
                    ("To Set OLT Domain Rules Response", 403,
                                ToSetResponse)
                            
		};
            }
        }

        /// <summary>
        /// Each static helper only adapts an instance method on the source object into the
        /// single-argument shape the converters take. A null source fails with
        /// NullReferenceException when that instance method is called.
        /// </summary>
        private static GetOltDomainRulesResponse ToGetResponse
            (DeleteOltDomainRulesRequest source)
        {
            return source.ToGetResponse();
        }
        private static SetOltDomainRulesRequest ToSetRequest
            (DeleteOltDomainRulesRequest source)
        {
            return source.ToSetRequest();
        }
        private static GetOltDomainRulesRequest ToGetRequest
            (DeleteOltDomainRulesResponse source)
        {
            return source.ToGetRequest();
        }
        private static SetOltDomainRulesResponse ToSetResponse
            (DeleteOltDomainRulesResponse source)
        {
            return source.ToSetResponse();
        }

        /// <summary>
        /// Lists all eight fields in order: the ID, the flags, then each list preceded by its
        /// count. Each call creates new descriptor objects, so instances from separate calls are
        /// distinct objects.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
	{
            new DomainIdIDFieldDescriptor(),
            new FlagsResponseFieldDescriptor(),
            new DownstreamRulesCountResponseFieldDescriptor(),
            new DownstreamRulesResponseFieldDescriptor(),
            new UpstreamRulesCountResponseFieldDescriptor(),
            new UpstreamRulesResponseFieldDescriptor(),
            new MulticastLinksCountResponseFieldDescriptor(),
            new MulticastLinksResponseFieldDescriptor()
        };
        }

        /// <summary>
        /// DomainId is the only ID field, and its descriptor is the only one here that accepts all
        /// six Get, Set and Delete request and response types.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
	{
            new DomainIdIDFieldDescriptor()
        };
        }

        /// <summary>
        /// The request carries the full rule set, with the same eight fields as GetAllFields. The
        /// "Response" in the descriptor class names does not limit them: each of them accepts a
        /// DeleteOltDomainRulesRequest parent.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
	{
            new DomainIdIDFieldDescriptor(),
            new FlagsResponseFieldDescriptor(),
            new DownstreamRulesCountResponseFieldDescriptor(),
            new DownstreamRulesResponseFieldDescriptor(),
            new UpstreamRulesCountResponseFieldDescriptor(),
            new UpstreamRulesResponseFieldDescriptor(),
            new MulticastLinksCountResponseFieldDescriptor(),
            new MulticastLinksResponseFieldDescriptor()
        };
        }

        /// <summary>
        /// The response has only DomainId. The flag, count and list descriptors have no branch for
        /// DeleteOltDomainRulesResponse and throw ArgumentException when given one.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
	{
            new DomainIdIDFieldDescriptor()
        };
        }

        #region Individual Fields

        /// <summary>
        /// Maps the DomainId property across the Get, Set and Delete requests and responses, so a
        /// single descriptor works on either side of each of the three messages.
        /// </summary>
        private class DomainIdIDFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get
                {
                    return "DomainId";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Domain ID";
                }
            }

            public override string Description
            {
                get
                {
                    return "Domain ID to manage";
                }
            }

            /// <summary>
            /// The type tests run in a fixed order, and the first match returns. Because
            /// IsAssignableFrom is used, a subclass of any listed type also matches. A null parent
            /// throws ArgumentNullException, and any unlisted type falls through to
            /// ArgumentException. Example: a DeleteOltDomainRulesResponse fails the first five
            /// tests and is read by the sixth branch.
            /// </summary>
            public override ushort GetValue(
                object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && 
			typeof(GetOltDomainRulesRequest)
                        .IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOltDomainRulesRequest)parent).DomainId;
                }
                else if (parent != null && 
			typeof(GetOltDomainRulesResponse)
                        .IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOltDomainRulesResponse)parent).DomainId;
                }
                else if (parent != null && 
			typeof(SetOltDomainRulesRequest)
                        .IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOltDomainRulesRequest)parent).DomainId;
                }
                else if (parent != null && 
			typeof(SetOltDomainRulesResponse)
                        .IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOltDomainRulesResponse)parent).DomainId;
                }
                else if (parent != null && 
			typeof(DeleteOltDomainRulesRequest)
                        .IsAssignableFrom(parent.GetType()))
                {
                    return ((DeleteOltDomainRulesRequest)parent).DomainId;
                }
                else if (parent != null && 
			typeof(DeleteOltDomainRulesResponse)
                        .IsAssignableFrom(parent.GetType()))
                {
                    return ((DeleteOltDomainRulesResponse)parent).DomainId;
                }
                // Reached only when the parent is non-null and none of the six listed types
                // matched.
                throw new ArgumentException(
                    "parent was not of correct type for this field");
            }

            /// <summary>
            /// Uses the same type order as GetValue. Each branch assigns and returns at once, so
            /// only one property is written. An unlisted type throws ArgumentException before any
            /// assignment is made.
            /// </summary>
            public override void SetValue(
                object parent, ushort value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && 
			typeof(GetOltDomainRulesRequest)
                        .IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltDomainRulesRequest)parent).DomainId =
                                value;
                    return;
                }
                else if (parent != null && 
			typeof(GetOltDomainRulesResponse)
                        .IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltDomainRulesResponse)parent).DomainId =
                                value;
                    return;
                }
                else if (parent != null && 
			typeof(SetOltDomainRulesRequest)
                        .IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltDomainRulesRequest)parent).DomainId =
                                value;
                    return;
                }
                else if (parent != null && 
			typeof(SetOltDomainRulesResponse)
                        .IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltDomainRulesResponse)parent).DomainId =
                                value;
                    return;
                }
                else if (parent != null && 
			typeof(DeleteOltDomainRulesRequest)
                        .IsAssignableFrom(parent.GetType()))
                {
                    ((DeleteOltDomainRulesRequest)parent).DomainId =
                                value;
                    return;
                }
                else if (parent != null && 
			typeof(DeleteOltDomainRulesResponse)
                        .IsAssignableFrom(parent.GetType()))
                {
                    ((DeleteOltDomainRulesResponse)parent).DomainId =
                                value;
                    return;
                }
                // As in GetValue, control falls through here only for a non-null parent of an
                // unlisted type.
                throw new ArgumentException(
                    "parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Flags exist only on the three types that carry rule data: the Get response, the Set
        /// request and the Delete request. A Get request, Set response or Delete response parent
        /// throws ArgumentException.
        /// </summary>
        private class FlagsResponseFieldDescriptor :
            FieldDescriptor<OltGlobalRulesFlags>
        {
            public override string ShortName
            {
                get
                {
                    return "Flags";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Flags";
                }
            }

            public override string Description
            {
                get
                {
                    return "Global flags";
                }
            }

            /// <summary>
            /// Example: a DeleteOltDomainRulesRequest fails the Get-response and Set-request tests
            /// and is read by the third branch.
            /// </summary>
            public override OltGlobalRulesFlags GetValue(
                object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && 
			typeof(GetOltDomainRulesResponse)
                        .IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOltDomainRulesResponse)parent).Flags;
                }
                else if (parent != null && 
			typeof(SetOltDomainRulesRequest)
                        .IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOltDomainRulesRequest)parent).Flags;
                }
                else if (parent != null && 
			typeof(DeleteOltDomainRulesRequest)
                        .IsAssignableFrom(parent.GetType()))
                {
                    return ((DeleteOltDomainRulesRequest)parent).Flags;
                }
                throw new ArgumentException(
                    "parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes to the same three types in the same order as GetValue, so any parent that can
            /// be read here can also be written.
            /// </summary>
            public override void SetValue(
                object parent, OltGlobalRulesFlags value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && 
			typeof(GetOltDomainRulesResponse)
                        .IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltDomainRulesResponse)parent).Flags =
                                value;
                    return;
                }
                else if (parent != null && 
			typeof(SetOltDomainRulesRequest)
                        .IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltDomainRulesRequest)parent).Flags =
                                value;
                    return;
                }
                else if (parent != null && 
			typeof(DeleteOltDomainRulesRequest)
                        .IsAssignableFrom(parent.GetType()))
                {
                    ((DeleteOltDomainRulesRequest)parent).Flags =
                                value;
                    return;
                }
                throw new ArgumentException(
                    "parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Exposes the downstream count as a byte and is read-only: CanSetValue is false and
        /// SetValue is not overridden. DownstreamRulesResponseFieldDescriptor hands a new instance
        /// of it to GetListInfo as the list's length field.
        /// </summary>
        private class DownstreamRulesCountResponseFieldDescriptor :
            FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get
                {
                    return "DownstreamRulesCount";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Downstream Rules Count";
                }
            }

            public override string Description
            {
                get
                {
                    return "Number of elements in Downstream Rules";
                }
            }

            public override bool CanSetValue
            {
                get
                {
                    return false;
                }
            }

            /// <summary>
            /// Accepts the same three parent types as the downstream list descriptor, so the count
            /// and the list can always be read from the same parent.
            /// </summary>
            public override byte GetValue(
                object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && 
			typeof(GetOltDomainRulesResponse)
                        .IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOltDomainRulesResponse)parent)
                        .DownstreamRulesCount;
                }
                else if (parent != null && 
			typeof(SetOltDomainRulesRequest)
                        .IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOltDomainRulesRequest)parent)
                        .DownstreamRulesCount;
                }
                else if (parent != null && 
			typeof(DeleteOltDomainRulesRequest)
                        .IsAssignableFrom(parent.GetType()))
                {
                    return ((DeleteOltDomainRulesRequest)parent)
                        .DownstreamRulesCount;
                }
                // A Get request, Set response or Delete response parent ends here, since this
                // descriptor has no branch for any of them.
                throw new ArgumentException(
                    "parent was not of correct type for this field");
            }

        }
        /// <summary>
        /// Reads and writes the downstream rule list on the same three parent types as Flags; its
        /// length limit and count link come from GetListInfo.
        /// </summary>
        private class DownstreamRulesResponseFieldDescriptor :
            FieldDescriptor<BoundedList<OltRuleEntry>>
        {
            public override string ShortName
            {
                get
                {
                    return "DownstreamRules";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Downstream Rules";
                }
            }

            public override string Description
            {
                get
                {
                    return "Downstream domain filter rules";
                }
            }

            /// <summary>
            /// Gives the list a maximum length of 16 and ties its length to DownstreamRulesCount.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
		// The count descriptor passed here accepts exactly the parent types this list descriptor
		// does, so a parent that is valid for the list also yields its count.
		return new ListFieldInfo<OltRuleEntry>(
                    null,
                    16,
                    new DownstreamRulesCountResponseFieldDescriptor(),
                    null);
            }

            /// <summary>
            /// Type dispatch matches the Flags descriptor: Get response, then Set request, then
            /// Delete request, then ArgumentException.
            /// </summary>
            public override BoundedList<OltRuleEntry> GetValue(
                object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && 
			typeof(GetOltDomainRulesResponse)
                        .IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOltDomainRulesResponse)parent)
                        .DownstreamRules;
                }
                else if (parent != null && 
			typeof(SetOltDomainRulesRequest)
                        .IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOltDomainRulesRequest)parent)
                        .DownstreamRules;
                }
                else if (parent != null && 
			typeof(DeleteOltDomainRulesRequest)
                        .IsAssignableFrom(parent.GetType()))
                {
                    return ((DeleteOltDomainRulesRequest)parent)
                        .DownstreamRules;
                }
                throw new ArgumentException(
                    "parent was not of correct type for this field");
            }

            /// <summary>
            /// Assigns only the list; this method does not touch DownstreamRulesCount, whose
            /// descriptor has no setter.
            /// </summary>
            public override void SetValue(
                object parent, BoundedList<OltRuleEntry> value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && 
			typeof(GetOltDomainRulesResponse)
                        .IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltDomainRulesResponse)parent)
                        .DownstreamRules =
                                value;
                    return;
                }
                else if (parent != null && 
			typeof(SetOltDomainRulesRequest)
                        .IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltDomainRulesRequest)parent)
                        .DownstreamRules =
                                value;
                    return;
                }
                else if (parent != null && 
			typeof(DeleteOltDomainRulesRequest)
                        .IsAssignableFrom(parent.GetType()))
                {
                    ((DeleteOltDomainRulesRequest)parent)
                        .DownstreamRules =
                                value;
                    return;
                }
                throw new ArgumentException(
                    "parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Upstream counterpart of the downstream count. It is a read-only byte, accepts the same
        /// three parent types, and is referenced by
        /// UpstreamRulesResponseFieldDescriptor.GetListInfo.
        /// </summary>
        private class UpstreamRulesCountResponseFieldDescriptor :
            FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get
                {
                    return "UpstreamRulesCount";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Upstream Rules Count";
                }
            }

            public override string Description
            {
                get
                {
                    return "Number of elements in Upstream Rules";
                }
            }

            public override bool CanSetValue
            {
                get
                {
                    return false;
                }
            }

            /// <summary>
            /// Uses the same three-way dispatch as the other count descriptors. A Get request, Set
            /// response or Delete response parent throws ArgumentException.
            /// </summary>
            public override byte GetValue(
                object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && 
			typeof(GetOltDomainRulesResponse)
                        .IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOltDomainRulesResponse)parent)
                        .UpstreamRulesCount;
                }
                else if (parent != null && 
			typeof(SetOltDomainRulesRequest)
                        .IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOltDomainRulesRequest)parent)
                        .UpstreamRulesCount;
                }
                else if (parent != null && 
			typeof(DeleteOltDomainRulesRequest)
                        .IsAssignableFrom(parent.GetType()))
                {
                    return ((DeleteOltDomainRulesRequest)parent)
                        .UpstreamRulesCount;
                }
                throw new ArgumentException(
                    "parent was not of correct type for this field");
            }

        }
        /// <summary>
        /// Upstream counterpart of the downstream list descriptor, with the same 16-entry limit and
        /// the same parent types.
        /// </summary>
        private class UpstreamRulesResponseFieldDescriptor :
            FieldDescriptor<BoundedList<OltRuleEntry>>
        {
            public override string ShortName
            {
                get
                {
                    return "UpstreamRules";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Upstream Rules";
                }
            }

            public override string Description
            {
                get
                {
                    return "Upstream domain filter rules";
                }
            }

            /// <summary>
            /// Gives the list a maximum length of 16 and ties its length to UpstreamRulesCount.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
		// Pairs the list with a fresh UpstreamRulesCountResponseFieldDescriptor, whose parent
		// types match this descriptor's.
		return new ListFieldInfo<OltRuleEntry>(
                    null,
                    16,
                    new UpstreamRulesCountResponseFieldDescriptor(),
                    null);
            }

            public override BoundedList<OltRuleEntry> GetValue(
                object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && 
			typeof(GetOltDomainRulesResponse)
                        .IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOltDomainRulesResponse)parent)
                        .UpstreamRules;
                }
                else if (parent != null && 
			typeof(SetOltDomainRulesRequest)
                        .IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOltDomainRulesRequest)parent)
                        .UpstreamRules;
                }
                else if (parent != null && 
			typeof(DeleteOltDomainRulesRequest)
                        .IsAssignableFrom(parent.GetType()))
                {
                    return ((DeleteOltDomainRulesRequest)parent)
                        .UpstreamRules;
                }
                throw new ArgumentException(
                    "parent was not of correct type for this field");
            }

            /// <summary>
            /// Assigns only the list; this method does not write UpstreamRulesCount.
            /// </summary>
            public override void SetValue(
                object parent, BoundedList<OltRuleEntry> value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && 
			typeof(GetOltDomainRulesResponse)
                        .IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltDomainRulesResponse)parent)
                        .UpstreamRules =
                                value;
                    return;
                }
                else if (parent != null && 
			typeof(SetOltDomainRulesRequest)
                        .IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltDomainRulesRequest)parent)
                        .UpstreamRules =
                                value;
                    return;
                }
                else if (parent != null && 
			typeof(DeleteOltDomainRulesRequest)
                        .IsAssignableFrom(parent.GetType()))
                {
                    ((DeleteOltDomainRulesRequest)parent)
                        .UpstreamRules =
                                value;
                    return;
                }
                throw new ArgumentException(
                    "parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Read-only count for the multicast links. As a byte it can hold values up to 255, but
        /// GetListInfo on the multicast list caps that list at 4 entries.
        /// </summary>
        private class MulticastLinksCountResponseFieldDescriptor :
            FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get
                {
                    return "MulticastLinksCount";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Multicast Links Count";
                }
            }

            public override string Description
            {
                get
                {
                    return "Number of elements in Multicast Links";
                }
            }

            public override bool CanSetValue
            {
                get
                {
                    return false;
                }
            }

            /// <summary>
            /// Dispatches over the same three parent types as the multicast list descriptor.
            /// </summary>
            public override byte GetValue(
                object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && 
			typeof(GetOltDomainRulesResponse)
                        .IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOltDomainRulesResponse)parent)
                        .MulticastLinksCount;
                }
                else if (parent != null && 
			typeof(SetOltDomainRulesRequest)
                        .IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOltDomainRulesRequest)parent)
                        .MulticastLinksCount;
                }
                else if (parent != null && 
			typeof(DeleteOltDomainRulesRequest)
                        .IsAssignableFrom(parent.GetType()))
                {
                    return ((DeleteOltDomainRulesRequest)parent)
                        .MulticastLinksCount;
                }
                throw new ArgumentException(
                    "parent was not of correct type for this field");
            }

        }
        /// <summary>
        /// Reads and writes the multicast link list on the Get response, Set request and Delete
        /// request. Its entries are DomainRulesMulticastLink rather than OltRuleEntry.
        /// </summary>
        private class MulticastLinksResponseFieldDescriptor :
            FieldDescriptor<BoundedList<DomainRulesMulticastLink>>
        {
            public override string ShortName
            {
                get
                {
                    return "MulticastLinks";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Multicast Links";
                }
            }

            public override string Description
            {
                get
                {
                    return "Multicast link rules";
                }
            }

            public override IListFieldInfo GetListInfo()
            {
		// Caps the multicast list at 4 entries, where both rule lists allow 16. It ties the list's
		// length to MulticastLinksCount through a fresh count descriptor.
		return new ListFieldInfo<DomainRulesMulticastLink>(
                    null,
                    4,
                    new MulticastLinksCountResponseFieldDescriptor(),
                    null);
            }

            public override BoundedList<DomainRulesMulticastLink> GetValue(
                object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && 
			typeof(GetOltDomainRulesResponse)
                        .IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOltDomainRulesResponse)parent)
                        .MulticastLinks;
                }
                else if (parent != null && 
			typeof(SetOltDomainRulesRequest)
                        .IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOltDomainRulesRequest)parent)
                        .MulticastLinks;
                }
                else if (parent != null && 
			typeof(DeleteOltDomainRulesRequest)
                        .IsAssignableFrom(parent.GetType()))
                {
                    return ((DeleteOltDomainRulesRequest)parent)
                        .MulticastLinks;
                }
                throw new ArgumentException(
                    "parent was not of correct type for this field");
            }

            /// <summary>
            /// As with the rule lists, setting the list writes only MulticastLinks and leaves
            /// MulticastLinksCount untouched here.
            /// </summary>
            public override void SetValue(
                object parent, BoundedList<DomainRulesMulticastLink> value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && 
			typeof(GetOltDomainRulesResponse)
                        .IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltDomainRulesResponse)parent)
                        .MulticastLinks =
                                value;
                    return;
                }
                else if (parent != null && 
			typeof(SetOltDomainRulesRequest)
                        .IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltDomainRulesRequest)parent)
                        .MulticastLinks =
                                value;
                    return;
                }
                else if (parent != null && 
			typeof(DeleteOltDomainRulesRequest)
                        .IsAssignableFrom(parent.GetType()))
                {
                    ((DeleteOltDomainRulesRequest)parent)
                        .MulticastLinks =
                                value;
                    return;
                }
                throw new ArgumentException(
                    "parent was not of correct type for this field");
            }
        }      
        #endregion //Individual Fields
    }
    //END-GEN_FILE_WARNING
}
