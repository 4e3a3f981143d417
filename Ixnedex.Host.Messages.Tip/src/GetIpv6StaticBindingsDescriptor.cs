/*
 * Describes the get-IPv6-static-bindings message pair to the message framework, tying message ID
 * 0x01E5 to its request and response classes. It lists the field descriptors that generic code
 * uses to reach their properties. The request carries only DestID, while the response adds a
 * derived EntriesCount and the Entries list of IPv6StaticBindingEntry items. Each nested
 * descriptor checks the runtime type of an untyped parent, casts it and forwards to the property.
 * It throws ArgumentNullException on null and ArgumentException for an unrelated type. Every call
 * builds new descriptor instances, so no descriptor holds state.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    sealed class GetIpv6StaticBindingsDescriptor : MessageDescriptor
    {
        public override Type RequestType { get { return typeof(GetIpv6StaticBindingsRequest); } }
        public override Type ResponseType { get { return typeof(GetIpv6StaticBindingsResponse); } }
        /// <summary>
        /// Must match the 0x01E5 hard-coded in both the request's and the response's
        /// IMessagePart.MessageID.
        /// </summary>
        public override ushort MessageID { get { return 0x01E5; } }
        public override string ShortName { get { return "GetIpv6StaticBindings"; } }
        public override string LongName { get { return "Get IPv6 Static Bindings"; } }
        public override string Description { get { return "Retrieve OLT IPv6 static bindings"; } }
        public override ICategory Category { get { return Categories.Layer3; } }
        public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] { }; } }
        public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] { }; } }

        public GetIpv6StaticBindingsDescriptor()
            : base()
        {
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Union of both directions, with DestID listed once because its descriptor accepts
            // either parent type.
            return (new IFieldDescriptor[] {
                        new DestIDIDFieldDescriptor(),
                        new EntriesCountResponseFieldDescriptor(),
                        new EntriesResponseFieldDescriptor()});
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // DestID is echoed in the reply: the request's SendResult throws
            // IDFieldMismatchException when a successful response carries a different DestID.
            return (new IFieldDescriptor[] { new DestIDIDFieldDescriptor() });
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // The request body is just the 2-byte DestID, matching the request's Pack and
            // GetByteLength.
            return (new IFieldDescriptor[] { new DestIDIDFieldDescriptor() });
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The order follows the response wire layout: DestID, then a UInt16 entry count, then
            // each entry packed in turn. For example, 3 entries of n bytes each give a
            // GetByteLength of 4 + 3n.
            return (new IFieldDescriptor[] { new DestIDIDFieldDescriptor(), new EntriesCountResponseFieldDescriptor(), new EntriesResponseFieldDescriptor()});
        }

        /// <summary>
        /// Request type is checked first and then the response type, so one descriptor serves both
        /// directions.
        /// </summary>
        class DestIDIDFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName { get { return "DestID"; } }
            public override string LongName { get { return "Dest I D"; } }
            public override string Description { get { return "Destination ID"; } }
            public DestIDIDFieldDescriptor()
                : base()
            {
            }

            public override UInt16 GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if ((parent != null) && typeof(GetIpv6StaticBindingsRequest).IsAssignableFrom(parent.GetType()))
                    return ((GetIpv6StaticBindingsRequest)parent).DestID;
                if ((parent != null) && typeof(GetIpv6StaticBindingsResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetIpv6StaticBindingsResponse)parent).DestID;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if ((parent != null) && typeof(GetIpv6StaticBindingsRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetIpv6StaticBindingsRequest)parent).DestID = value;
                    return;
                }
                if ((parent != null) && typeof(GetIpv6StaticBindingsResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetIpv6StaticBindingsResponse)parent).DestID = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Read-only because the value is derived: the response's EntriesCount returns
        /// Entries.Count cast to UInt16, so a list of 3 items reports 3, and the count changes only
        /// when the list does. No SetValue override exists here, and CanSetValue returns false.
        /// </summary>
        class EntriesCountResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName { get { return "EntriesCount"; } }
            public override string LongName { get { return "Entries Count"; } }
            public override string Description { get { return "Number of elements in Entries"; } }
            public override bool CanSetValue { get { return false; } }
            public EntriesCountResponseFieldDescriptor()
                : base()
            {
            }

            public override UInt16 GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                // Request parents are rejected here because only the response holds an entry list.
                if ((parent != null) && typeof(GetIpv6StaticBindingsResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetIpv6StaticBindingsResponse)parent).EntriesCount;
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        class EntriesResponseFieldDescriptor : FieldDescriptor<BoundedList<IPv6StaticBindingEntry>>
        {
            public override string ShortName { get { return "Entries"; } }
            public override string LongName { get { return "Entries"; } }
            public override string Description { get { return "IPv6 static binding entries"; } }
            public EntriesResponseFieldDescriptor()
                : base()
            {
            }

            /// <summary>
            /// Builds list metadata with a new instance of this same descriptor as the third
            /// argument and null for the other three.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<IPv6StaticBindingEntry>(null, null, new EntriesResponseFieldDescriptor(), null);
            }

            /// <summary>
            /// Returns the response's live list rather than a copy, so adding or removing items
            /// through it changes the response, its packed bytes and its EntriesCount.
            /// </summary>
            public override BoundedList<IPv6StaticBindingEntry> GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if ((parent != null) && typeof(GetIpv6StaticBindingsResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetIpv6StaticBindingsResponse)parent).Entries;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// The assignment goes through the response's Entries setter. That setter throws
            /// ArgumentNullException for null and ArgumentException when the new list's
            /// MinimumEntries or MaximumEntries differ from those of the list it replaces.
            /// </summary>
            public override void SetValue(object parent, BoundedList<IPv6StaticBindingEntry> value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if ((parent != null) && typeof(GetIpv6StaticBindingsResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetIpv6StaticBindingsResponse)parent).Entries = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
