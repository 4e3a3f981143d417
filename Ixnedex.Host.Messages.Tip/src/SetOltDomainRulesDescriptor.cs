/*
 * Describes a message that manages the rules of one OLT domain to the message framework. It names
 * the request and response types and lists the fields each side exposes. It also supplies
 * converters that turn a set request or response into the matching get or delete message. Nested
 * field descriptor classes each read and write one property, and pick the concrete message class
 * by runtime type tests, so one descriptor serves the set message and the messages it converts
 * into. The request side carries the domain ID, the flags and three lists with their counts, while
 * the response side and the ID set carry only the domain ID.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Every member returns a constant type, number, string or category, so an instance holds no
    /// state and gives the same answer on every call.
    /// </summary>
    internal sealed class SetOltDomainRulesDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get { return typeof(SetOltDomainRulesRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(SetOltDomainRulesResponse); }
        }

        /// <summary>
        /// The ID is returned as a literal. The related get and delete IDs used by the converters
        /// below come from MessageIDs constants instead.
        /// </summary>
        public override ushort MessageID
        {
            get { return 403; }
        }

        public override string ShortName
        {
            get { return "SetOltDomainRules"; }
        }

        public override string LongName
        {
            get { return "Set OLT Domain Rules"; }
        }

        public override string Description
        {
            get { return "Manage global rules per domain"; }
        }

        /// <summary>
        /// Puts this message in the shared Classification category from the Categories class.
        /// </summary>
        public override ICategory Category
        {
            get { return Categories.Classification; }
        }

        /// <summary>
        /// Built lazily by an iterator, so each enumeration creates two new converter objects,
        /// always in this order: first to the get response, then to the delete request. Each pairs
        /// a display label and a target message ID with a part converter that wraps one of the
        /// private static adapters below.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A set request can target a get response because, as the field descriptors below
                // show, both expose the same domain ID, flags, counts and rule lists.
                yield return new MessageConverter<SetOltDomainRulesRequest, GetOltDomainRulesResponse>("To Get OLT Domain Rules Response", MessageIDs.GET_OLT_DOMAIN_RULES,
                        new MessagePartConverter<SetOltDomainRulesRequest, GetOltDomainRulesResponse>(ToGetResponse));
                // The delete request is the third class the list-bearing descriptors accept, so it
                // exposes the same flags, counts and lists as the set request.
                yield return new MessageConverter<SetOltDomainRulesRequest, DeleteOltDomainRulesRequest>("To Delete OLT Domain Rules Request", MessageIDs.DELETE_OLT_DOMAIN_RULES,
                        new MessagePartConverter<SetOltDomainRulesRequest, DeleteOltDomainRulesRequest>(ToDeleteRequest));
                yield break;
            }
        }

        /// <summary>
        /// Also rebuilt on every enumeration. A set response is turned into a get request and then
        /// into a delete response, and the DomainId descriptor can read and write all three of
        /// these classes.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Of the fields described in this file, DomainId is the only one that both the set
                // response and the get request expose.
                yield return new MessageConverter<SetOltDomainRulesResponse, GetOltDomainRulesRequest>("To Get OLT Domain Rules Request", MessageIDs.GET_OLT_DOMAIN_RULES,
                        new MessagePartConverter<SetOltDomainRulesResponse, GetOltDomainRulesRequest>(ToGetRequest));
                // The delete response, like the set response, is handled only by the DomainId
                // descriptor among the fields described here.
                yield return new MessageConverter<SetOltDomainRulesResponse, DeleteOltDomainRulesResponse>("To Delete OLT Domain Rules Response", MessageIDs.DELETE_OLT_DOMAIN_RULES,
                        new MessagePartConverter<SetOltDomainRulesResponse, DeleteOltDomainRulesResponse>(ToDeleteResponse));
                yield break;
            }
        }

        /// <summary>
        /// Adapter with the static shape the part converter takes. The mapping itself is the
        /// source's own ToGetResponse method, so a null source fails at that call with a
        /// NullReferenceException.
        /// </summary>
        private static GetOltDomainRulesResponse ToGetResponse(SetOltDomainRulesRequest source)
        {
            return source.ToGetResponse();
        }

        /// <summary>
        /// Same adapter pattern. The work is done by ToDeleteRequest on the set request.
        /// </summary>
        private static DeleteOltDomainRulesRequest ToDeleteRequest(SetOltDomainRulesRequest source)
        {
            return source.ToDeleteRequest();
        }

        /// <summary>
        /// Adapter for the response side. It calls ToGetRequest on the set response that is passed
        /// in.
        /// </summary>
        private static GetOltDomainRulesRequest ToGetRequest(SetOltDomainRulesResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// Adapter for the response side. It calls ToDeleteResponse on the set response that is
        /// passed in.
        /// </summary>
        private static DeleteOltDomainRulesResponse ToDeleteResponse(SetOltDomainRulesResponse source)
        {
            return source.ToDeleteResponse();
        }

        /// <summary>
        /// Yields the same eight descriptors, in the same order, as GetRequestFields. Each
        /// enumeration creates new instances, so two enumerations never yield the same descriptor
        /// objects and comparing them by reference will not match.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            yield return new DomainIdIDFieldDescriptor();
            yield return new FlagsResponseFieldDescriptor();
            // Each count descriptor sits just before the list it counts: downstream, then
            // upstream, then multicast links.
            yield return new DownstreamRulesCountResponseFieldDescriptor();
            yield return new DownstreamRulesResponseFieldDescriptor();
            yield return new UpstreamRulesCountResponseFieldDescriptor();
            yield return new UpstreamRulesResponseFieldDescriptor();
            yield return new MulticastLinksCountResponseFieldDescriptor();
            yield return new MulticastLinksResponseFieldDescriptor();
            yield break;
        }

        /// <summary>
        /// The domain ID is the only identifying field. It is also the only field whose descriptor
        /// accepts all six get, set and delete classes.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            yield return new DomainIdIDFieldDescriptor();
            yield break;
        }

        /// <summary>
        /// The request fields are the full set. The Response suffix in the descriptor names does
        /// not limit them to responses, since every getter below accepts SetOltDomainRulesRequest.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            yield return new DomainIdIDFieldDescriptor();
            yield return new FlagsResponseFieldDescriptor();
            yield return new DownstreamRulesCountResponseFieldDescriptor();
            yield return new DownstreamRulesResponseFieldDescriptor();
            yield return new UpstreamRulesCountResponseFieldDescriptor();
            yield return new UpstreamRulesResponseFieldDescriptor();
            yield return new MulticastLinksCountResponseFieldDescriptor();
            yield return new MulticastLinksResponseFieldDescriptor();
            yield break;
        }

        /// <summary>
        /// The response lists only the domain ID. This matches DomainIdIDFieldDescriptor being the
        /// only descriptor here whose getter and setter accept SetOltDomainRulesResponse.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            yield return new DomainIdIDFieldDescriptor();
            yield break;
        }

        #region DomainIdIDFieldDescriptor

        /// <summary>
        /// Reads and writes the 16-bit domain ID on every get, set and delete request and response
        /// class, so one descriptor covers a message and every form its converters produce.
        /// </summary>
        private class DomainIdIDFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get { return "DomainId"; }
            }

            public override string LongName
            {
                get { return "Domain ID"; }
            }

            public override string Description
            {
                get { return "Domain ID to manage"; }
            }

            /// <summary>
            /// Tests the parent's runtime type against six classes in turn and returns that class's
            /// DomainId property.
            /// </summary>
            public override UInt16 GetValue(Object parent)
            {
                // A null parent is rejected first with ArgumentNullException, before any type is
                // tested.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // The tests run in a fixed order and the first match returns. IsAssignableFrom
                // also accepts subclasses, so a derived message is handled by the first listed
                // class it derives from. Example: a SetOltDomainRulesResponse fails the first
                // three tests and returns its DomainId from the fourth.
                if ((parent != null) && (typeof(GetOltDomainRulesRequest).IsAssignableFrom(parent.GetType())))
                {
                    return ((GetOltDomainRulesRequest)parent).DomainId;
                }

                if ((parent != null) && (typeof(GetOltDomainRulesResponse).IsAssignableFrom(parent.GetType())))
                {
                    return ((GetOltDomainRulesResponse)parent).DomainId;
                }

                if ((parent != null) && (typeof(SetOltDomainRulesRequest).IsAssignableFrom(parent.GetType())))
                {
                    return ((SetOltDomainRulesRequest)parent).DomainId;
                }

                if ((parent != null) && (typeof(SetOltDomainRulesResponse).IsAssignableFrom(parent.GetType())))
                {
                    return ((SetOltDomainRulesResponse)parent).DomainId;
                }

                if ((parent != null) && (typeof(DeleteOltDomainRulesRequest).IsAssignableFrom(parent.GetType())))
                {
                    return ((DeleteOltDomainRulesRequest)parent).DomainId;
                }

                if ((parent != null) && (typeof(DeleteOltDomainRulesResponse).IsAssignableFrom(parent.GetType())))
                {
                    return ((DeleteOltDomainRulesResponse)parent).DomainId;
                }

                // Reached only by a non-null object that is none of the six classes, such as a
                // plain string.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Mirrors GetValue branch for branch, with the same null check and the same six
            /// classes in the same order. Each assignment is followed by an immediate return, so
            /// only one branch ever writes.
            /// </summary>
            public override void SetValue(Object parent, UInt16 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && (typeof(GetOltDomainRulesRequest).IsAssignableFrom(parent.GetType())))
                {
                    ((GetOltDomainRulesRequest)parent).DomainId = value;
                    return;
                }

                if ((parent != null) && (typeof(GetOltDomainRulesResponse).IsAssignableFrom(parent.GetType())))
                {
                    ((GetOltDomainRulesResponse)parent).DomainId = value;
                    return;
                }

                if ((parent != null) && (typeof(SetOltDomainRulesRequest).IsAssignableFrom(parent.GetType())))
                {
                    ((SetOltDomainRulesRequest)parent).DomainId = value;
                    return;
                }

                if ((parent != null) && (typeof(SetOltDomainRulesResponse).IsAssignableFrom(parent.GetType())))
                {
                    ((SetOltDomainRulesResponse)parent).DomainId = value;
                    return;
                }

                if ((parent != null) && (typeof(DeleteOltDomainRulesRequest).IsAssignableFrom(parent.GetType())))
                {
                    ((DeleteOltDomainRulesRequest)parent).DomainId = value;
                    return;
                }

                if ((parent != null) && (typeof(DeleteOltDomainRulesResponse).IsAssignableFrom(parent.GetType())))
                {
                    ((DeleteOltDomainRulesResponse)parent).DomainId = value;
                    return;
                }

                // An object of an unknown type fails here without changes, because every branch
                // that assigns returns at once.
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        #endregion DomainIdIDFieldDescriptor

        #region FlagsResponseFieldDescriptor

        /// <summary>
        /// Handles the flags on exactly three classes: the get response, the set request and the
        /// delete request. Passing the get request, the set response or the delete response ends in
        /// ArgumentException.
        /// </summary>
        private class FlagsResponseFieldDescriptor : FieldDescriptor<OltGlobalRulesFlags>
        {
            public override string ShortName
            {
                get { return "Flags"; }
            }

            public override string LongName
            {
                get { return "Flags"; }
            }

            public override string Description
            {
                get { return "Global flags"; }
            }

            /// <summary>
            /// Returns the Flags property of the first of the three classes that the parent
            /// matches.
            /// </summary>
            public override OltGlobalRulesFlags GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // This first-match order (get response, set request, delete request) is shared by
                // every list-bearing descriptor below.
                if ((parent != null) && (typeof(GetOltDomainRulesResponse).IsAssignableFrom(parent.GetType())))
                {
                    return ((GetOltDomainRulesResponse)parent).Flags;
                }

                if ((parent != null) && (typeof(SetOltDomainRulesRequest).IsAssignableFrom(parent.GetType())))
                {
                    return ((SetOltDomainRulesRequest)parent).Flags;
                }

                if ((parent != null) && (typeof(DeleteOltDomainRulesRequest).IsAssignableFrom(parent.GetType())))
                {
                    return ((DeleteOltDomainRulesRequest)parent).Flags;
                }

                // Also the result for the classes that only carry a domain ID, such as
                // SetOltDomainRulesResponse.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Accepts exactly the classes the getter reads, so a value written to any of them can
            /// be read back through this descriptor.
            /// </summary>
            public override void SetValue(Object parent, OltGlobalRulesFlags value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && (typeof(GetOltDomainRulesResponse).IsAssignableFrom(parent.GetType())))
                {
                    ((GetOltDomainRulesResponse)parent).Flags = value;
                    return;
                }

                if ((parent != null) && (typeof(SetOltDomainRulesRequest).IsAssignableFrom(parent.GetType())))
                {
                    ((SetOltDomainRulesRequest)parent).Flags = value;
                    return;
                }

                if ((parent != null) && (typeof(DeleteOltDomainRulesRequest).IsAssignableFrom(parent.GetType())))
                {
                    ((DeleteOltDomainRulesRequest)parent).Flags = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        #endregion FlagsResponseFieldDescriptor

        #region DownstreamRulesCountResponseFieldDescriptor

        /// <summary>
        /// Exposes the downstream rule count as a read-only byte on the same three classes as the
        /// flags. The value is read from the message's own count property and is not worked out
        /// from the list here.
        /// </summary>
        private class DownstreamRulesCountResponseFieldDescriptor : FieldDescriptor<Byte>
        {
            public override string ShortName
            {
                get { return "DownstreamRulesCount"; }
            }

            public override string LongName
            {
                get { return "Downstream Rules Count"; }
            }

            public override string Description
            {
                get { return "Number of elements in Downstream Rules"; }
            }

            /// <summary>
            /// Reports the field as not settable, and no SetValue override is given. The list
            /// itself is written through DownstreamRulesResponseFieldDescriptor.
            /// </summary>
            public override Boolean CanSetValue
            {
                get
                {
                        return false;
                }
            }

            /// <summary>
            /// The count is a byte, so the value read here lies between 0 and 255.
            /// </summary>
            public override Byte GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && (typeof(GetOltDomainRulesResponse).IsAssignableFrom(parent.GetType())))
                {
                    return ((GetOltDomainRulesResponse)parent).DownstreamRulesCount;
                }

                if ((parent != null) && (typeof(SetOltDomainRulesRequest).IsAssignableFrom(parent.GetType())))
                {
                    return ((SetOltDomainRulesRequest)parent).DownstreamRulesCount;
                }

                if ((parent != null) && (typeof(DeleteOltDomainRulesRequest).IsAssignableFrom(parent.GetType())))
                {
                    return ((DeleteOltDomainRulesRequest)parent).DownstreamRulesCount;
                }

                // Thrown for any non-null parent outside the three list-bearing classes.
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        #endregion DownstreamRulesCountResponseFieldDescriptor

        #region DownstreamRulesResponseFieldDescriptor

        /// <summary>
        /// Reads and replaces the downstream rule list, a BoundedList of OltRuleEntry, as a single
        /// value on the three list-bearing classes.
        /// </summary>
        private class DownstreamRulesResponseFieldDescriptor : FieldDescriptor<BoundedList<OltRuleEntry>>
        {
            public override string ShortName
            {
                get { return "DownstreamRules"; }
            }

            public override string LongName
            {
                get { return "Downstream Rules"; }
            }

            public override string Description
            {
                get { return "Downstream domain filter rules"; }
            }

            /// <summary>
            /// Describes the list to the framework by passing null, the number 16 and a new
            /// instance of this same descriptor. The upstream list passes the same 16, while the
            /// multicast link list passes 4.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                    return new ListFieldInfo<OltRuleEntry>(null, 16, new DownstreamRulesResponseFieldDescriptor());
            }

            /// <summary>
            /// Returns whatever the matched property holds, with no check on that value in this
            /// method.
            /// </summary>
            public override BoundedList<OltRuleEntry> GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && (typeof(GetOltDomainRulesResponse).IsAssignableFrom(parent.GetType())))
                {
                    return ((GetOltDomainRulesResponse)parent).DownstreamRules;
                }

                if ((parent != null) && (typeof(SetOltDomainRulesRequest).IsAssignableFrom(parent.GetType())))
                {
                    return ((SetOltDomainRulesRequest)parent).DownstreamRules;
                }

                if ((parent != null) && (typeof(DeleteOltDomainRulesRequest).IsAssignableFrom(parent.GetType())))
                {
                    return ((DeleteOltDomainRulesRequest)parent).DownstreamRules;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assigns the value exactly as given. This method makes no null or length check on the
            /// list.
            /// </summary>
            public override void SetValue(Object parent, BoundedList<OltRuleEntry> value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && (typeof(GetOltDomainRulesResponse).IsAssignableFrom(parent.GetType())))
                {
                    ((GetOltDomainRulesResponse)parent).DownstreamRules = value;
                    return;
                }

                if ((parent != null) && (typeof(SetOltDomainRulesRequest).IsAssignableFrom(parent.GetType())))
                {
                    ((SetOltDomainRulesRequest)parent).DownstreamRules = value;
                    return;
                }

                if ((parent != null) && (typeof(DeleteOltDomainRulesRequest).IsAssignableFrom(parent.GetType())))
                {
                    ((DeleteOltDomainRulesRequest)parent).DownstreamRules = value;
                    return;
                }

                // Because each branch returns right after assigning, this throw is reached only
                // when no class matched.
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        #endregion DownstreamRulesResponseFieldDescriptor

        #region UpstreamRulesCountResponseFieldDescriptor

        /// <summary>
        /// The read-only upstream counterpart of the downstream count, handled on the same three
        /// classes.
        /// </summary>
        private class UpstreamRulesCountResponseFieldDescriptor : FieldDescriptor<Byte>
        {
            public override string ShortName
            {
                get { return "UpstreamRulesCount"; }
            }

            public override string LongName
            {
                get { return "Upstream Rules Count"; }
            }

            public override string Description
            {
                get { return "Number of elements in Upstream Rules"; }
            }

            /// <summary>
            /// Same rule as the downstream count: CanSetValue is false and no SetValue is
            /// overridden.
            /// </summary>
            public override Boolean CanSetValue
            {
                get
                {
                        return false;
                }
            }

            /// <summary>
            /// Returns the UpstreamRulesCount byte of the first matching class, so the value ranges
            /// from 0 to 255.
            /// </summary>
            public override Byte GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && (typeof(GetOltDomainRulesResponse).IsAssignableFrom(parent.GetType())))
                {
                    return ((GetOltDomainRulesResponse)parent).UpstreamRulesCount;
                }

                if ((parent != null) && (typeof(SetOltDomainRulesRequest).IsAssignableFrom(parent.GetType())))
                {
                    return ((SetOltDomainRulesRequest)parent).UpstreamRulesCount;
                }

                if ((parent != null) && (typeof(DeleteOltDomainRulesRequest).IsAssignableFrom(parent.GetType())))
                {
                    return ((DeleteOltDomainRulesRequest)parent).UpstreamRulesCount;
                }

                // Thrown for a non-null parent that is not one of the three list-bearing classes.
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        #endregion UpstreamRulesCountResponseFieldDescriptor

        #region UpstreamRulesResponseFieldDescriptor

        /// <summary>
        /// The upstream rule list descriptor. It has the same structure as the downstream one and
        /// differs only in its names and in the property it reaches.
        /// </summary>
        private class UpstreamRulesResponseFieldDescriptor : FieldDescriptor<BoundedList<OltRuleEntry>>
        {
            public override string ShortName
            {
                get { return "UpstreamRules"; }
            }

            public override string LongName
            {
                get { return "Upstream Rules"; }
            }

            public override string Description
            {
                get { return "Upstream domain filter rules"; }
            }

            /// <summary>
            /// Uses the same arguments as the downstream list info, including 16, but with a new
            /// upstream descriptor.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                    return new ListFieldInfo<OltRuleEntry>(null, 16, new UpstreamRulesResponseFieldDescriptor());
            }

            /// <summary>
            /// Returns the UpstreamRules list of the first matching class, or throws for a null or
            /// unmatched parent.
            /// </summary>
            public override BoundedList<OltRuleEntry> GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && (typeof(GetOltDomainRulesResponse).IsAssignableFrom(parent.GetType())))
                {
                    return ((GetOltDomainRulesResponse)parent).UpstreamRules;
                }

                if ((parent != null) && (typeof(SetOltDomainRulesRequest).IsAssignableFrom(parent.GetType())))
                {
                    return ((SetOltDomainRulesRequest)parent).UpstreamRules;
                }

                if ((parent != null) && (typeof(DeleteOltDomainRulesRequest).IsAssignableFrom(parent.GetType())))
                {
                    return ((DeleteOltDomainRulesRequest)parent).UpstreamRules;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Replaces the UpstreamRules list on the first matching class and returns at once.
            /// </summary>
            public override void SetValue(Object parent, BoundedList<OltRuleEntry> value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && (typeof(GetOltDomainRulesResponse).IsAssignableFrom(parent.GetType())))
                {
                    ((GetOltDomainRulesResponse)parent).UpstreamRules = value;
                    return;
                }

                if ((parent != null) && (typeof(SetOltDomainRulesRequest).IsAssignableFrom(parent.GetType())))
                {
                    ((SetOltDomainRulesRequest)parent).UpstreamRules = value;
                    return;
                }

                if ((parent != null) && (typeof(DeleteOltDomainRulesRequest).IsAssignableFrom(parent.GetType())))
                {
                    ((DeleteOltDomainRulesRequest)parent).UpstreamRules = value;
                    return;
                }

                // Reached only when the parent is none of the three list-bearing classes.
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        #endregion UpstreamRulesResponseFieldDescriptor

        #region MulticastLinksCountResponseFieldDescriptor

        /// <summary>
        /// A read-only count for the multicast link list, on the same three classes as the other
        /// counts.
        /// </summary>
        private class MulticastLinksCountResponseFieldDescriptor : FieldDescriptor<Byte>
        {
            public override string ShortName
            {
                get { return "MulticastLinksCount"; }
            }

            public override string LongName
            {
                get { return "Multicast Links Count"; }
            }

            public override string Description
            {
                get { return "Number of elements in Multicast Links"; }
            }

            /// <summary>
            /// Not settable, like the other two counts. The link list is written through
            /// MulticastLinksResponseFieldDescriptor.
            /// </summary>
            public override Boolean CanSetValue
            {
                get
                {
                        return false;
                }
            }

            /// <summary>
            /// Returns the MulticastLinksCount byte of the first matching class.
            /// </summary>
            public override Byte GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && (typeof(GetOltDomainRulesResponse).IsAssignableFrom(parent.GetType())))
                {
                    return ((GetOltDomainRulesResponse)parent).MulticastLinksCount;
                }

                if ((parent != null) && (typeof(SetOltDomainRulesRequest).IsAssignableFrom(parent.GetType())))
                {
                    return ((SetOltDomainRulesRequest)parent).MulticastLinksCount;
                }

                if ((parent != null) && (typeof(DeleteOltDomainRulesRequest).IsAssignableFrom(parent.GetType())))
                {
                    return ((DeleteOltDomainRulesRequest)parent).MulticastLinksCount;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        #endregion MulticastLinksCountResponseFieldDescriptor

        #region MulticastLinksResponseFieldDescriptor

        /// <summary>
        /// Its elements are DomainRulesMulticastLink entries, unlike the two rule lists, which hold
        /// OltRuleEntry.
        /// </summary>
        private class MulticastLinksResponseFieldDescriptor : FieldDescriptor<BoundedList<DomainRulesMulticastLink>>
        {
            public override string ShortName
            {
                get { return "MulticastLinks"; }
            }

            public override string LongName
            {
                get { return "Multicast Links"; }
            }

            public override string Description
            {
                get { return "Multicast link rules"; }
            }

            /// <summary>
            /// Passes 4 where the rule lists pass 16, together with null and a new instance of this
            /// descriptor.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                    return new ListFieldInfo<DomainRulesMulticastLink>(null, 4, new MulticastLinksResponseFieldDescriptor());
            }

            /// <summary>
            /// Uses the same three-class, first-match lookup as the rule lists and returns the
            /// matched MulticastLinks property unchanged.
            /// </summary>
            public override BoundedList<DomainRulesMulticastLink> GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && (typeof(GetOltDomainRulesResponse).IsAssignableFrom(parent.GetType())))
                {
                    return ((GetOltDomainRulesResponse)parent).MulticastLinks;
                }

                if ((parent != null) && (typeof(SetOltDomainRulesRequest).IsAssignableFrom(parent.GetType())))
                {
                    return ((SetOltDomainRulesRequest)parent).MulticastLinks;
                }

                if ((parent != null) && (typeof(DeleteOltDomainRulesRequest).IsAssignableFrom(parent.GetType())))
                {
                    return ((DeleteOltDomainRulesRequest)parent).MulticastLinks;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Replaces the MulticastLinks list on the first matching class. As with the rule
            /// lists, no null or length check is made here.
            /// </summary>
            public override void SetValue(Object parent, BoundedList<DomainRulesMulticastLink> value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && (typeof(GetOltDomainRulesResponse).IsAssignableFrom(parent.GetType())))
                {
                    ((GetOltDomainRulesResponse)parent).MulticastLinks = value;
                    return;
                }

                if ((parent != null) && (typeof(SetOltDomainRulesRequest).IsAssignableFrom(parent.GetType())))
                {
                    ((SetOltDomainRulesRequest)parent).MulticastLinks = value;
                    return;
                }

                if ((parent != null) && (typeof(DeleteOltDomainRulesRequest).IsAssignableFrom(parent.GetType())))
                {
                    ((DeleteOltDomainRulesRequest)parent).MulticastLinks = value;
                    return;
                }

                // The last fallback, reached for any non-null parent outside the three
                // list-bearing classes.
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        #endregion MulticastLinksResponseFieldDescriptor
    }
}
