/*
 * Describes the delete-IPv6-static-bindings message pair to the message framework. It ties message
 * ID 0x01E6 to the request and response classes and lists, for each direction, the field
 * descriptors that generic code uses to read and write their properties. Each nested field
 * descriptor takes an untyped parent object, checks its runtime type against the request or
 * response class and forwards to the matching property. It throws ArgumentNullException for null
 * and ArgumentException for any other type. DestID is the only field that both sides carry and the
 * single ID field, while PrefixLen and Addr exist only on the request.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    sealed class DeleteIpv6StaticBindingsDescriptor : MessageDescriptor
    {
        public override Type RequestType { get { return typeof(DeleteIpv6StaticBindingsRequest); } }
        public override Type ResponseType { get { return typeof(DeleteIpv6StaticBindingsResponse); } }
        /// <summary>
        /// Must equal the value that DeleteIpv6StaticBindingsRequest and
        /// DeleteIpv6StaticBindingsResponse return from IMessagePart.MessageID, because each of the
        /// three hard-codes 0x01E6 on its own.
        /// </summary>
        public override ushort MessageID { get { return 0x01E6; } }
        public override string ShortName { get { return "DeleteIpv6StaticBindings"; } }
        public override string LongName { get { return "Delete IPv6 Static Bindings"; } }
        public override string Description { get { return "Delete OLT IPv6 static bindings"; } }
        public override ICategory Category { get { return Categories.Layer3; } }
        public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] { }; } }
        public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] { }; } }

        public DeleteIpv6StaticBindingsDescriptor()
            : base()
        {
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Union of the request and response fields, with DestID listed once because its
            // descriptor accepts either parent type.
            return (new IFieldDescriptor[] {
                        new DestIDIDFieldDescriptor(),
                        new PrefixLenRequestFieldDescriptor(),
                        new AddrRequestFieldDescriptor()});
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // DestID is echoed by the reply: on a successful send, the request's SendResult
            // compares the two values and throws IDFieldMismatchException when they differ, e.g.
            // request DestID 5 answered with DestID 7.
            return (new IFieldDescriptor[] { new DestIDIDFieldDescriptor() });
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // Listed in the order the request's Pack writes them: a 2-byte DestID, a 1-byte
            // PrefixLen and a 16-byte Addr, 19 bytes in total per GetByteLength.
            return (new IFieldDescriptor[] { new DestIDIDFieldDescriptor(), new PrefixLenRequestFieldDescriptor(), new AddrRequestFieldDescriptor()});
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response body is only the 2-byte DestID, so no other field can be read from a
            // reply.
            return (new IFieldDescriptor[] { new DestIDIDFieldDescriptor()});
        }

        /// <summary>
        /// Serves both directions: GetValue and SetValue test for the request type first and then
        /// the response type, so one descriptor instance works with either message.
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
                // Both message classes are sealed, so IsAssignableFrom matches only the exact
                // type, and a parent of any other message type falls through to the
                // ArgumentException.
                if ((parent != null) && typeof(DeleteIpv6StaticBindingsRequest).IsAssignableFrom(parent.GetType()))
                    return ((DeleteIpv6StaticBindingsRequest)parent).DestID;
                if ((parent != null) && typeof(DeleteIpv6StaticBindingsResponse).IsAssignableFrom(parent.GetType()))
                    return ((DeleteIpv6StaticBindingsResponse)parent).DestID;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if ((parent != null) && typeof(DeleteIpv6StaticBindingsRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((DeleteIpv6StaticBindingsRequest)parent).DestID = value;
                    return;
                }
                if ((parent != null) && typeof(DeleteIpv6StaticBindingsResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((DeleteIpv6StaticBindingsResponse)parent).DestID = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Request-only: a response parent, like any other non-request object, reaches the
        /// ArgumentException in both accessors.
        /// </summary>
        class PrefixLenRequestFieldDescriptor : FieldDescriptor<Byte>
        {
            public override string ShortName { get { return "PrefixLen"; } }
            public override string LongName { get { return "Prefix Len"; } }
            public override string Description { get { return "Prefix length (0 indicates the next field is a full IP address, not a prefix)"; } }
            public PrefixLenRequestFieldDescriptor()
                : base()
            {
            }

            public override Byte GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if ((parent != null) && typeof(DeleteIpv6StaticBindingsRequest).IsAssignableFrom(parent.GetType()))
                    return ((DeleteIpv6StaticBindingsRequest)parent).PrefixLen;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Any byte from 0 to 255 is stored as given, because neither this method nor the
            /// request's setter checks the range.
            /// </summary>
            public override void SetValue(object parent, Byte value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if ((parent != null) && typeof(DeleteIpv6StaticBindingsRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((DeleteIpv6StaticBindingsRequest)parent).PrefixLen = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Request-only like PrefixLen; GetValue hands back the request's own Ipv6Address instance,
        /// so changes made to that object change the request.
        /// </summary>
        class AddrRequestFieldDescriptor : FieldDescriptor<Ipv6Address>
        {
            public override string ShortName { get { return "Addr"; } }
            public override string LongName { get { return "Addr"; } }
            public override string Description { get { return "IPv6 address/prefix -- null implies 'all addresses'"; } }
            public AddrRequestFieldDescriptor()
                : base()
            {
            }

            public override Ipv6Address GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if ((parent != null) && typeof(DeleteIpv6StaticBindingsRequest).IsAssignableFrom(parent.GetType()))
                    return ((DeleteIpv6StaticBindingsRequest)parent).Addr;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// The assignment goes through the request's Addr setter, which throws
            /// ArgumentNullException for a null value before the field is touched.
            /// </summary>
            public override void SetValue(object parent, Ipv6Address value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if ((parent != null) && typeof(DeleteIpv6StaticBindingsRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((DeleteIpv6StaticBindingsRequest)parent).Addr = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
