/*
 * Field descriptors that let the GetIpv4DynamicBindings messages' fields be read and written by
 * name at runtime. Each one pairs a name, a display name and a description with typed getter and
 * setter overrides. DestID is described for both the request and the response, so one descriptor
 * class serves either message. BindingsCount and Bindings exist only on the response, and the
 * Bindings descriptor's list info refers to the BindingsCount descriptor, which ties the list to
 * its count field.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using System;

using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetIpv4DynamicBindings_IDField_DestIDFieldDescriptor : FieldDescriptor<UInt16, GetIpv4DynamicBindingsRequest, GetIpv4DynamicBindingsResponse>
    {
        public GetIpv4DynamicBindings_IDField_DestIDFieldDescriptor()
            : base("DestID","Dest I D","Target destination ID")
        {
        }

        public override UInt16 GetValue(GetIpv4DynamicBindingsRequest parent)
        {
            return parent.DestID;
        }
        public override void SetValue(GetIpv4DynamicBindingsRequest parent, UInt16 value)
        {
            parent.DestID = value;
        }
        
        public override UInt16 GetValue(GetIpv4DynamicBindingsResponse parent)
        {
            return parent.DestID;
        }
        public override void SetValue(GetIpv4DynamicBindingsResponse parent, UInt16 value)
        {
            parent.DestID = value;
        }

    }

    internal class GetIpv4DynamicBindings_Response_BindingsCountFieldDescriptor : FieldDescriptor<UInt16, GetIpv4DynamicBindingsResponse>
    {
        public GetIpv4DynamicBindings_Response_BindingsCountFieldDescriptor()
            : base("BindingsCount","Bindings Count","Number of elements in Bindings")
        {
        }
        /// <summary>
        /// BindingsCount is derived from Bindings.Count on the response and has no setter there.
        /// The descriptor therefore reports it as not settable and overrides only GetValue.
        /// </summary>
        public override bool CanSetValue
        {
            get { return false; }
        }

        public override UInt16 GetValue(GetIpv4DynamicBindingsResponse parent)
        {
            return parent.BindingsCount;
        }

    }

    internal class GetIpv4DynamicBindings_Response_BindingsFieldDescriptor : FieldDescriptor<BoundedList<IPv4DhcpDynamicBinding>, GetIpv4DynamicBindingsResponse>
    {
        public GetIpv4DynamicBindings_Response_BindingsFieldDescriptor()
            : base("Bindings","Bindings","IPv4 DHCP Bindings")
        {
        }
        public override IListFieldInfo GetListInfo()
        {
            // A new count descriptor is created on every call, and the other three list-info
            // arguments are left null.
            return new ListFieldInfo<IPv4DhcpDynamicBinding>(null, null, new GetIpv4DynamicBindings_Response_BindingsCountFieldDescriptor(), null);
        }

        public override BoundedList<IPv4DhcpDynamicBinding> GetValue(GetIpv4DynamicBindingsResponse parent)
        {
            return parent.Bindings;
        }
        public override void SetValue(GetIpv4DynamicBindingsResponse parent, BoundedList<IPv4DhcpDynamicBinding> value)
        {
            parent.Bindings = value;
        }

    }

}
