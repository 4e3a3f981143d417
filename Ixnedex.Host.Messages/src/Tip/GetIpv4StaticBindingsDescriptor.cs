/*
 * Describes message 506 to the message framework: its request and response types, names,
 * descriptive text and the Layer3 category, and which field descriptors belong to the request, the
 * response or both. The message descriptor only lists field descriptors. Each field descriptor
 * reads or writes one property on a request or response instance, so generic code can inspect and
 * edit messages without knowing their concrete types. DestID is the ID field and appears on both
 * sides, while the bindings count and the bindings list exist only on the response. Both converter
 * lists are empty, so no conversion to another message type is offered.
 */
#pragma warning disable 0162, 219, 162

using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using FieldTuple = System.Tuple<System.String, Ixnedex.Host.MessageFramework.IFieldDescriptor>;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Every getter and method below builds new descriptor instances on each call, so callers get
    /// equal content but never the same objects twice.
    /// </summary>
    class GetIpv4StaticBindingsDescriptor : MessageDescriptor
    {
        // Constructor
        public GetIpv4StaticBindingsDescriptor(): base(typeof(GetIpv4StaticBindingsRequest),typeof(GetIpv4StaticBindingsResponse), 506, "GetIpv4StaticBindings", "Get IPv4 Static Bindings", "Get all statically provisioned IPv4 DHCP bindings on a destination", Categories.Layer3)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters {
            get {
                return new IMessageConverter[] {
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters {
            get {
                return new IMessageConverter[] {
                };
            }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new GetIpv4StaticBindings_IDField_DestIDFieldDescriptor(),
                new GetIpv4StaticBindings_Response_BindingsCountFieldDescriptor(),
                new GetIpv4StaticBindings_Response_BindingsFieldDescriptor(),
            };
        }

        /// <summary>
        /// DestID is the only ID field; each request's SendResult compares it against the
        /// response's DestID after a successful send.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                new GetIpv4StaticBindings_IDField_DestIDFieldDescriptor(),
            };
        }


        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new GetIpv4StaticBindings_IDField_DestIDFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new GetIpv4StaticBindings_IDField_DestIDFieldDescriptor(),
                new GetIpv4StaticBindings_Response_BindingsCountFieldDescriptor(),
                new GetIpv4StaticBindings_Response_BindingsFieldDescriptor(),
            };
        }
    }


    /// <summary>
    /// Overrides both the request and the response overloads, so one descriptor type serves the
    /// DestID property on either message.
    /// </summary>
    class GetIpv4StaticBindings_IDField_DestIDFieldDescriptor : FieldDescriptor<UInt16, GetIpv4StaticBindingsRequest, GetIpv4StaticBindingsResponse>
    {
        public GetIpv4StaticBindings_IDField_DestIDFieldDescriptor()
            : base("DestID", "Dest I D", "Target destination ID")
        {
        }

        public override UInt16 GetValue(GetIpv4StaticBindingsRequest parent)
        {
            return parent.DestID;
        }
        public override void SetValue(GetIpv4StaticBindingsRequest parent, UInt16 value)
        {
            parent.DestID = value;
        }

        public override UInt16 GetValue(GetIpv4StaticBindingsResponse parent)
        {
            return parent.DestID;
        }
        public override void SetValue(GetIpv4StaticBindingsResponse parent, UInt16 value)
        {
            parent.DestID = value;
        }
    }

    class GetIpv4StaticBindings_Response_BindingsCountFieldDescriptor : FieldDescriptor<UInt16, GetIpv4StaticBindingsResponse>
    {
        public GetIpv4StaticBindings_Response_BindingsCountFieldDescriptor()
            : base("BindingsCount", "Bindings Count", "Number of elements in Bindings")
        {
        }


        /// <summary>
        /// Read-only because the response derives this count from Bindings.Count; it changes only
        /// when the list itself is edited.
        /// </summary>
        public override bool CanSetValue
        {
            get { return false; }
        }

        public override UInt16 GetValue(GetIpv4StaticBindingsResponse parent)
        {
            return parent.BindingsCount;
        }
    }

    class GetIpv4StaticBindings_Response_BindingsFieldDescriptor : FieldDescriptor<BoundedList<Structures.IPv4DhcpStaticBinding>, GetIpv4StaticBindingsResponse>
    {
        public GetIpv4StaticBindings_Response_BindingsFieldDescriptor()
            : base("Bindings", "Bindings", "IPv4 DHCP Bindings")
        {
        }

        /// <summary>
        /// Passes null for the first two arguments and the count descriptor as the third, which
        /// ties the Bindings list to the read-only BindingsCount field.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<Structures.IPv4DhcpStaticBinding>(
                null, null, new GetIpv4StaticBindings_Response_BindingsCountFieldDescriptor());
        }

        public override BoundedList<Structures.IPv4DhcpStaticBinding> GetValue(GetIpv4StaticBindingsResponse parent)
        {
            return parent.Bindings;
        }

        /// <summary>
        /// Assignment goes through the response's Bindings setter, which rejects null and any list
        /// whose minimum or maximum entry bounds differ from the current list.
        /// </summary>
        public override void SetValue(GetIpv4StaticBindingsResponse parent, BoundedList<Structures.IPv4DhcpStaticBinding> value)
        {
            parent.Bindings = value;
        }
    }
}
