// This source file was generated.

#pragma warning disable 1591

using System;
using System.Collections.Generic;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Describes message 211 to the message framework: which request and response classes it uses,
    /// its names and IGMP category, and field descriptors that read and write fields on those
    /// objects without knowing their concrete type. The field lists split the message: the request
    /// and ID fields are just the ONU address, while the response and full lists add the
    /// unmanaged-group action, the VLAN count and the VLAN list, in the same order that
    /// SetOnuIgmpVlanProvisioningRequest.Pack writes them. Two converters tie message 211 to the
    /// Set message 212: a Get request becomes a Set response, and a Get response becomes a Set
    /// request. Each field accessor checks the runtime type of the object it is given. It throws
    /// ArgumentNullException for null and ArgumentException for any type it does not list.
    /// </summary>
    internal sealed class GetOnuIgmpVlanProvisioningDescriptor : MessageDescriptor
    {
        public override System.Type RequestType { get { return typeof(GetOnuIgmpVlanProvisioningRequest); } }
        public override System.Type ResponseType { get { return typeof(GetOnuIgmpVlanProvisioningResponse); } }
        /// <summary>
        /// The Get message is 211, while both converters below and the Set request and response
        /// report 212.
        /// </summary>
        public override ushort MessageID { get { return 211; } }
        
        public override string ShortName { get { return "GetOnuIgmpVlanProvisioning"; } }
        public override string LongName { get { return "Get ONU IGMP VLAN Provisioning"; } }
        public override string Description { get { return "ONU IGMP VLAN provsioning"; } }
        public override ICategory Category { get { return Categories.Igmp; } }
        
        /// <summary>
        /// Each read builds a new array holding one converter. It turns a Get request into a Set
        /// response by calling the request's own ToSetResponse method through the static wrapper
        /// below.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetOnuIgmpVlanProvisioningRequest, SetOnuIgmpVlanProvisioningResponse>
                        ("To Set ONU IGMP VLAN Provisioning Response", 212, ToSetResponse),
                };
            }
        }
        /// <summary>
        /// The single converter turns a Get response into a Set request with message ID 212, by
        /// calling the response's ToSetRequest method.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetOnuIgmpVlanProvisioningResponse, SetOnuIgmpVlanProvisioningRequest>
                        ("To Set ONU IGMP VLAN Provisioning Request", 212, ToSetRequest),
                };
            }
        }
        /// <summary>
        /// These static wrappers fit the instance conversions into the delegate shape that
        /// MessageConverter takes. A null source fails here with a NullReferenceException.
        /// </summary>
        private static SetOnuIgmpVlanProvisioningResponse ToSetResponse(GetOnuIgmpVlanProvisioningRequest source) { return source.ToSetResponse(); }
        private static SetOnuIgmpVlanProvisioningRequest ToSetRequest(GetOnuIgmpVlanProvisioningResponse source) { return source.ToSetRequest(); }
        
        /// <summary>
        /// Same four descriptors as GetResponseFields, in the order Onu, action, count, list. This
        /// matches the byte order that the Set request packs.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                {
                    new OnuIDFieldDescriptor(),
                    new ActionForUnmanagedResponseFieldDescriptor(),
                    new VlansCountResponseFieldDescriptor(),
                    new VlansResponseFieldDescriptor(),
                };
        }
        /// <summary>
        /// Onu is the only ID field. The Set request's SendResult relies on the same idea: it
        /// throws if a successful reply comes back with a different Onu.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
                {
                    new OnuIDFieldDescriptor(),
                };
        }
        /// <summary>
        /// The request side carries only the ONU address. Every other field exists only on the
        /// response and Set request.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                {
                    new OnuIDFieldDescriptor(),
                };
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                {
                    new OnuIDFieldDescriptor(),
                    new ActionForUnmanagedResponseFieldDescriptor(),
                    new VlansCountResponseFieldDescriptor(),
                    new VlansResponseFieldDescriptor(),
                };
        }
        
        /// <summary>
        /// Accepts all four message objects, because each of them carries an Onu.
        /// </summary>
        private class OnuIDFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override string ShortName { get { return "Onu"; } }
            public override string LongName { get { return "ONU"; } }
            public override string Description { get { return "Target ONU"; } }
            /// <summary>
            /// The type checks run in order, Get request, Get response, Set request, Set response,
            /// and the first match returns.
            /// </summary>
            public override MacAddress GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetOnuIgmpVlanProvisioningRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuIgmpVlanProvisioningRequest)parent).Onu;
                }
                if (parent != null && typeof(GetOnuIgmpVlanProvisioningResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuIgmpVlanProvisioningResponse)parent).Onu;
                }
                if (parent != null && typeof(SetOnuIgmpVlanProvisioningRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuIgmpVlanProvisioningRequest)parent).Onu;
                }
                if (parent != null && typeof(SetOnuIgmpVlanProvisioningResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuIgmpVlanProvisioningResponse)parent).Onu;
                }
                // Reached for any non-null object that is none of the four message types.
                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// When the target is a Set request, a null value is rejected by that class's Onu
            /// setter with ArgumentNullException.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetOnuIgmpVlanProvisioningRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuIgmpVlanProvisioningRequest)parent).Onu = value;
                    return;
                }
                if (parent != null && typeof(GetOnuIgmpVlanProvisioningResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuIgmpVlanProvisioningResponse)parent).Onu = value;
                    return;
                }
                if (parent != null && typeof(SetOnuIgmpVlanProvisioningRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOnuIgmpVlanProvisioningRequest)parent).Onu = value;
                    return;
                }
                if (parent != null && typeof(SetOnuIgmpVlanProvisioningResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOnuIgmpVlanProvisioningResponse)parent).Onu = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Applies only to the Get response and the Set request. Passing a Get request or a Set
        /// response throws ArgumentException, because those types have no action field.
        /// </summary>
        private class ActionForUnmanagedResponseFieldDescriptor : FieldDescriptor<OnuIgmpVlanGroupAction>
        {
            public override string ShortName { get { return "ActionForUnmanaged"; } }
            public override string LongName { get { return "Action For Unmanaged"; } }
            public override string Description { get { return "Which action do we want to take for unmanaged groups?"; } }
            public override OnuIgmpVlanGroupAction GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetOnuIgmpVlanProvisioningResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuIgmpVlanProvisioningResponse)parent).ActionForUnmanaged;
                }
                if (parent != null && typeof(SetOnuIgmpVlanProvisioningRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuIgmpVlanProvisioningRequest)parent).ActionForUnmanaged;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, OnuIgmpVlanGroupAction value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetOnuIgmpVlanProvisioningResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuIgmpVlanProvisioningResponse)parent).ActionForUnmanaged = value;
                    return;
                }
                if (parent != null && typeof(SetOnuIgmpVlanProvisioningRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOnuIgmpVlanProvisioningRequest)parent).ActionForUnmanaged = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Read-only. CanSetValue is false and there is no SetValue override, because the count
        /// comes from Vlans.Count on the Set request.
        /// </summary>
        private class VlansCountResponseFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName { get { return "VlansCount"; } }
            public override string LongName { get { return "Vlans Count"; } }
            public override string Description { get { return "Number of elements in Vlans"; } }
            public override bool CanSetValue { get { return false; } }
            public override byte GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                // Returns the type's own count property. It is not recomputed from the list here.
                if (parent != null && typeof(GetOnuIgmpVlanProvisioningResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuIgmpVlanProvisioningResponse)parent).VlansCount;
                }
                if (parent != null && typeof(SetOnuIgmpVlanProvisioningRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuIgmpVlanProvisioningRequest)parent).VlansCount;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Gives access to the whole per-VLAN list on the Get response and the Set request. The
        /// list is returned by reference, not copied.
        /// </summary>
        private class VlansResponseFieldDescriptor : FieldDescriptor<BoundedList<OnuOneIgmpVlan>>
        {
            public override string ShortName { get { return "Vlans"; } }
            public override string LongName { get { return "Vlans"; } }
            public override string Description { get { return "Per IGMP VLAN information"; } }
            /// <summary>
            /// Each call builds a new list info. It passes a fresh instance of this descriptor as
            /// the third argument and null for the other three.
            /// </summary>
            public override IListFieldInfo GetListInfo() { return new ListFieldInfo<OnuOneIgmpVlan>(null, null, new VlansResponseFieldDescriptor(), null); }
            public override BoundedList<OnuOneIgmpVlan> GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetOnuIgmpVlanProvisioningResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuIgmpVlanProvisioningResponse)parent).Vlans;
                }
                if (parent != null && typeof(SetOnuIgmpVlanProvisioningRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuIgmpVlanProvisioningRequest)parent).Vlans;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// On a Set request, assignment goes through the Vlans setter. That setter throws for a
            /// null list, or for a list whose MinimumEntries or MaximumEntries differ from the
            /// current list's.
            /// </summary>
            public override void SetValue(object parent, BoundedList<OnuOneIgmpVlan> value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetOnuIgmpVlanProvisioningResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuIgmpVlanProvisioningResponse)parent).Vlans = value;
                    return;
                }
                if (parent != null && typeof(SetOnuIgmpVlanProvisioningRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOnuIgmpVlanProvisioningRequest)parent).Vlans = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
