/*
 * Registers message 484, "DeleteIpv6DynamicBindings", with the message framework. The constructor
 * pairs the request and response types with a name, friendly name, description and the Layer3
 * category. The four Get*Fields methods tell the framework which field descriptors belong to the
 * whole message, its ID, the request and the response. Each field descriptor class below reads or
 * writes one property on the request or response, so framework code can handle message fields
 * generically. DestID is the only ID field and the only response field; Duid, PrefixLen and Addr
 * exist only on the request.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class DeleteIpv6DynamicBindingsDescriptor : MessageDescriptor
    {
        public DeleteIpv6DynamicBindingsDescriptor() :
            base(
                typeof(DeleteIpv6DynamicBindingsRequest),
                typeof(DeleteIpv6DynamicBindingsResponse),
                484, //MessageID
                "DeleteIpv6DynamicBindings", //Messagename
                "Delete IPv6 Dynamic Bindings", //FriendlyName
                "Delete OLT IPv6 dynamic bindings", //Description
                Categories.Layer3)
        {
        }

        /// <summary>
        /// Builds a new empty array on every get, so no request converters are registered for this
        /// message.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] {
                };
            }
        }

        /// <summary>
        /// Also empty, so responses are passed on without any converter.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {
                };
            }
        }

        /// <summary>
        /// Lists the same four descriptors as GetRequestFields. The response contributes nothing
        /// beyond DestID, which is already in the list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            var ret = new IFieldDescriptor[] {
                new DeleteIpv6DynamicBindings_IDField_DestIDFieldDescriptor(),
                new DeleteIpv6DynamicBindings_Request_DuidFieldDescriptor(),
                new DeleteIpv6DynamicBindings_Request_PrefixLenFieldDescriptor(),
                new DeleteIpv6DynamicBindings_Request_AddrFieldDescriptor(),
            };
            return ret;
        }

        /// <summary>
        /// DestID is the only identifying field, and it is shared by request and response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            var ret = new IFieldDescriptor[] {
                new DeleteIpv6DynamicBindings_IDField_DestIDFieldDescriptor(),
            };
            return ret;
        }

        /// <summary>
        /// Each call creates fresh descriptor instances, so callers get new objects rather than a
        /// cached set.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            var ret = new IFieldDescriptor[] {
                new DeleteIpv6DynamicBindings_IDField_DestIDFieldDescriptor(),
                new DeleteIpv6DynamicBindings_Request_DuidFieldDescriptor(),
                new DeleteIpv6DynamicBindings_Request_PrefixLenFieldDescriptor(),
                new DeleteIpv6DynamicBindings_Request_AddrFieldDescriptor(),
            };
            return ret;
        }

        /// <summary>
        /// The response carries only DestID, so no request-only field appears here.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            var ret = new IFieldDescriptor[] {
                new DeleteIpv6DynamicBindings_IDField_DestIDFieldDescriptor(),
            };
            return ret;
        }
    }

    /// <summary>
    /// Typed over both request and response. It therefore has a getter/setter overload per parent
    /// type, and the overload is chosen by the type of the parent passed in.
    /// </summary>
    internal class DeleteIpv6DynamicBindings_IDField_DestIDFieldDescriptor : FieldDescriptor<UInt16, DeleteIpv6DynamicBindingsRequest, DeleteIpv6DynamicBindingsResponse>
    {
        public DeleteIpv6DynamicBindings_IDField_DestIDFieldDescriptor() :
            base(
                "DestID",
                "Dest I D",
                "Destination ID")
        {
        }

        /// <summary>
        /// Returns the request's DestID as it stands, without any conversion.
        /// </summary>
        public override UInt16 GetValue(DeleteIpv6DynamicBindingsRequest parent)
        {
            return parent.DestID;
        }

        public override void SetValue(DeleteIpv6DynamicBindingsRequest parent, UInt16 value)
        {
            parent.DestID = value;
        }

        public override UInt16 GetValue(DeleteIpv6DynamicBindingsResponse parent)
        {
            return parent.DestID;
        }

        /// <summary>
        /// Writes the response's DestID directly, with no range or null check.
        /// </summary>
        public override void SetValue(DeleteIpv6DynamicBindingsResponse parent, UInt16 value)
        {
            parent.DestID = value;
        }
    }

    /// <summary>
    /// A request-only descriptor, so it has no response overloads. It passes the Duid reference
    /// through in both directions, and this class adds no null check.
    /// </summary>
    internal class DeleteIpv6DynamicBindings_Request_DuidFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.Duid, DeleteIpv6DynamicBindingsRequest >
    {
        public DeleteIpv6DynamicBindings_Request_DuidFieldDescriptor() :
            base(
                "Duid",
                "Duid",
                "Client DUID -- null implies 'all DUIDs'")
        {
        }

        /// <summary>
        /// Returns the request's current Duid object reference, not a copy.
        /// </summary>
        public override Ixnedex.Host.Messages.Tip.Structures.Duid GetValue(DeleteIpv6DynamicBindingsRequest parent)
        {
            return parent.Duid;
        }

        public override void SetValue(DeleteIpv6DynamicBindingsRequest parent, Ixnedex.Host.Messages.Tip.Structures.Duid value)
        {
            parent.Duid = value;
        }
    }

    /// <summary>
    /// The byte is stored unchanged. The meaning of 0 comes from the request's interpretation, not
    /// from any logic here.
    /// </summary>
    internal class DeleteIpv6DynamicBindings_Request_PrefixLenFieldDescriptor : FieldDescriptor<Byte, DeleteIpv6DynamicBindingsRequest >
    {
        public DeleteIpv6DynamicBindings_Request_PrefixLenFieldDescriptor() :
            base(
                "PrefixLen",
                "Prefix Len",
                "Prefix length (0 indicates the next field is a full IP address, not a prefix)")
        {
        }

        public override Byte GetValue(DeleteIpv6DynamicBindingsRequest parent)
        {
            return parent.PrefixLen;
        }

        /// <summary>
        /// Any byte value 0–255 is accepted as is; this descriptor does no range check.
        /// </summary>
        public override void SetValue(DeleteIpv6DynamicBindingsRequest parent, Byte value)
        {
            parent.PrefixLen = value;
        }
    }

    /// <summary>
    /// Request-only, like Duid. It reads and writes the request's Addr property directly.
    /// </summary>
    internal class DeleteIpv6DynamicBindings_Request_AddrFieldDescriptor : FieldDescriptor<Utilities.Ipv6Address, DeleteIpv6DynamicBindingsRequest >
    {
        public DeleteIpv6DynamicBindings_Request_AddrFieldDescriptor() :
            base(
                "Addr",
                "Addr",
                "IPv6 address/prefix -- null implies 'all addresses'")
        {
        }

        public override Utilities.Ipv6Address GetValue(DeleteIpv6DynamicBindingsRequest parent)
        {
            return parent.Addr;
        }

        /// <summary>
        /// Assigns the given address object to the request; whether null is allowed is up to the
        /// request's property.
        /// </summary>
        public override void SetValue(DeleteIpv6DynamicBindingsRequest parent, Utilities.Ipv6Address value)
        {
            parent.Addr = value;
        }
    }

}
