/*
 * Describes message 205 to the message framework: it names the Get ONU Port VLAN message, ties it
 * to its request and response classes, and lists the field descriptors through which generic code
 * reads and writes each message field without knowing the concrete class. Each nested field
 * descriptor type-tests the object it is given and casts it to whichever message class carries
 * that field. That is how the same descriptor also serves the related set messages, which report
 * ID 206. The converters turn a get request into a set response and a get response into a set
 * request by delegating to the message objects' own conversion methods.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    sealed class GetOnuPortVlanDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get { return typeof(GetOnuPortVlanRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(GetOnuPortVlanResponse); }
        }

        public override ushort MessageID
        {
            get { return 205; }
        }

        public override string ShortName
        {
            get { return "GetOnuPortVlan"; }
        }

        public override string LongName
        {
            get { return "Get ONU Port VLAN"; }
        }

        public override string Description
        {
            get { return "ONU (switch) port VLAN"; }
        }

        public override ICategory Category
        {
            get { return Categories.SwitchProvisioning; }
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Passes 206, the MessageID that SetOnuPortVlanRequest and SetOnuPortVlanResponse
                // report, so the output belongs to the set message while the input is this
                // descriptor's own request; a new array and converter are built on each read of
                // the property.
                return new IMessageConverter[] { new MessageConverter<GetOnuPortVlanRequest, SetOnuPortVlanResponse>("To Set ONU Port VLAN Response", 206, ToSetResponse) };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Mirror of the request converter: a get response, which carries the full VLAN
                // configuration, becomes a set request under the same ID 206, by way of
                // ToSetRequest below.
                return new IMessageConverter[] { new MessageConverter<GetOnuPortVlanResponse, SetOnuPortVlanRequest>("To Set ONU Port VLAN Request", 206, ToSetRequest) };
            }
        }

        /// <summary>
        /// Delegates to the request's own ToSetResponse; a null source is not checked here, so the
        /// call on it throws NullReferenceException.
        /// </summary>
        static SetOnuPortVlanResponse ToSetResponse(GetOnuPortVlanRequest source)
        {
            return source.ToSetResponse();
        }

        /// <summary>
        /// Delegates to GetOnuPortVlanResponse.ToSetRequest; SetOnuPortVlanRequest.ToGetResponse in
        /// this document performs the opposite copy.
        /// </summary>
        static SetOnuPortVlanRequest ToSetRequest(GetOnuPortVlanResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Lists every field in the order SetOnuPortVlanRequest.Pack writes them, from OnuPort
        /// through the entry count to the entries; fresh descriptor instances are created on each
        /// call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { new OnuPortIDFieldDescriptor(), 
                                            new OptsResponseFieldDescriptor(), 
                                            new IngressPolicyResponseFieldDescriptor(), 
                                            new EgressPolicyResponseFieldDescriptor(), 
                                            new PortDefaultVlanResponseFieldDescriptor(), 
                                            new VlansCountResponseFieldDescriptor(), 
                                            new VlansResponseFieldDescriptor() };
        }

        /// <summary>
        /// OnuPort is the only identifying field; SetOnuPortVlanRequest.SendResult enforces the
        /// same rule by requiring the response to echo the request's OnuPort.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { new OnuPortIDFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // A get request carries only the target port, so its field list is just the ID field.
            return new IFieldDescriptor[] { new OnuPortIDFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // Same seven descriptors in the same order as GetAllFields; the two lists agree only
            // because the request side has no field beyond OnuPort, which this list already holds.
            return new IFieldDescriptor[] { new OnuPortIDFieldDescriptor(), 
                                            new OptsResponseFieldDescriptor(), 
                                            new IngressPolicyResponseFieldDescriptor(), 
                                            new EgressPolicyResponseFieldDescriptor(), 
                                            new PortDefaultVlanResponseFieldDescriptor(), 
                                            new VlansCountResponseFieldDescriptor(), 
                                            new VlansResponseFieldDescriptor() };
        }
    
        /// <summary>
        /// Reads and writes the target port on all four messages of the get/set pair, which is why
        /// it alone appears in the request and ID field lists.
        /// </summary>
        sealed class OnuPortIDFieldDescriptor : FieldDescriptor<PortLabel>
        {
            public override string ShortName
            {
                get { return "OnuPort"; }
            }

            public override string LongName
            {
                get { return "ONU Port"; }
            }

            public override string Description
            {
                get { return "Target ONU port"; }
            }

            public override PortLabel GetValue(object parent)
            {
                // A null parent gets ArgumentNullException before any type test; an object that is
                // none of the four message classes falls through to ArgumentException.
                if (parent == null) { throw new ArgumentNullException("parent"); }
                // Branches are tried in order and the first assignable class wins; GetValue and
                // SetValue test in the same order, so a value written through this descriptor is
                // read back from the same property.
                if (parent != null && typeof(GetOnuPortVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuPortVlanRequest) parent).OnuPort;
                }
                else if (parent != null && typeof(GetOnuPortVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuPortVlanResponse) parent).OnuPort;
                }
                else if (parent != null && typeof(SetOnuPortVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuPortVlanRequest) parent).OnuPort;
                }
                else if (parent != null && typeof(SetOnuPortVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuPortVlanResponse) parent).OnuPort;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Assigns the caller's PortLabel instance itself, not a copy; on SetOnuPortVlanRequest
            /// and SetOnuPortVlanResponse a null value is rejected by the property setter with
            /// ArgumentNullException.
            /// </summary>
            public override void SetValue(object parent, PortLabel value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetOnuPortVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuPortVlanRequest) parent).OnuPort = value;
                }
                else if (parent != null && typeof(GetOnuPortVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuPortVlanResponse) parent).OnuPort = value;
                }
                else if (parent != null && typeof(SetOnuPortVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOnuPortVlanRequest) parent).OnuPort = value;
                }
                else if (parent != null && typeof(SetOnuPortVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOnuPortVlanResponse) parent).OnuPort = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Options bitmap field, handled only on GetOnuPortVlanResponse and SetOnuPortVlanRequest,
        /// the two messages that carry the whole VLAN configuration; a get request or set response
        /// raises ArgumentException.
        /// </summary>
        sealed class OptsResponseFieldDescriptor : FieldDescriptor<OnuPortVlanOptions>
        {
            public override string ShortName
            {
                get { return "Opts"; }
            }

            public override string LongName
            {
                get { return "Opts"; }
            }

            public override string Description
            {
                get { return "VLAN options bitmap"; }
            }

            /// <summary>
            /// Applying this to a GetOnuPortVlanRequest, as a loop over GetAllFields would, throws
            /// ArgumentException, since that class is not among the tested types.
            /// </summary>
            public override OnuPortVlanOptions GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetOnuPortVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuPortVlanResponse) parent).Opts;
                }
                else if (parent != null && typeof(SetOnuPortVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuPortVlanRequest) parent).Opts;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            public override void SetValue(object parent, OnuPortVlanOptions value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetOnuPortVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuPortVlanResponse) parent).Opts = value;
                }
                else if (parent != null && typeof(SetOnuPortVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOnuPortVlanRequest) parent).Opts = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Ingress policy field on the same two message classes as Opts; on SetOnuPortVlanRequest
        /// it defaults to AllowAll and is packed as a single byte.
        /// </summary>
        sealed class IngressPolicyResponseFieldDescriptor : FieldDescriptor<OnuPortVlanPolicy>
        {
            public override string ShortName
            {
                get { return "IngressPolicy"; }
            }

            public override string LongName
            {
                get { return "Ingress Policy"; }
            }

            public override string Description
            {
                get { return "Ingress forwarding policy"; }
            }

            public override OnuPortVlanPolicy GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetOnuPortVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuPortVlanResponse) parent).IngressPolicy;
                }
                else if (parent != null && typeof(SetOnuPortVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuPortVlanRequest) parent).IngressPolicy;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// The descriptor makes no check on the value; it is passed straight to the message
            /// property.
            /// </summary>
            public override void SetValue(object parent, OnuPortVlanPolicy value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetOnuPortVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuPortVlanResponse) parent).IngressPolicy = value;
                }
                else if (parent != null && typeof(SetOnuPortVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOnuPortVlanRequest) parent).IngressPolicy = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Egress counterpart of the ingress policy descriptor, with identical type dispatch; on
        /// SetOnuPortVlanRequest it is packed as the byte following the ingress policy.
        /// </summary>
        sealed class EgressPolicyResponseFieldDescriptor : FieldDescriptor<OnuPortVlanPolicy>
        {
            public override string ShortName
            {
                get { return "EgressPolicy"; }
            }

            public override string LongName
            {
                get { return "Egress Policy"; }
            }

            public override string Description
            {
                get { return "Egress forwarding policy"; }
            }

            public override OnuPortVlanPolicy GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetOnuPortVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuPortVlanResponse) parent).EgressPolicy;
                }
                else if (parent != null && typeof(SetOnuPortVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuPortVlanRequest) parent).EgressPolicy;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            public override void SetValue(object parent, OnuPortVlanPolicy value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetOnuPortVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuPortVlanResponse) parent).EgressPolicy = value;
                }
                else if (parent != null && typeof(SetOnuPortVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOnuPortVlanRequest) parent).EgressPolicy = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Default VLAN tag field; on SetOnuPortVlanRequest the VlanTag object is stored and
        /// returned by reference, so later changes to it by the caller show up in the message.
        /// </summary>
        sealed class PortDefaultVlanResponseFieldDescriptor : FieldDescriptor<VlanTag>
        {
            public override string ShortName
            {
                get { return "PortDefaultVlan"; }
            }

            public override string LongName
            {
                get { return "Port Default Vlan"; }
            }

            public override string Description
            {
                get { return "Port default VLAN tag"; }
            }

            public override VlanTag GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetOnuPortVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuPortVlanResponse) parent).PortDefaultVlan;
                }
                else if (parent != null && typeof(SetOnuPortVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuPortVlanRequest) parent).PortDefaultVlan;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            public override void SetValue(object parent, VlanTag value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetOnuPortVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuPortVlanResponse) parent).PortDefaultVlan = value;
                }
                else if (parent != null && typeof(SetOnuPortVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOnuPortVlanRequest) parent).PortDefaultVlan = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Read-only count field: CanSetValue returns false and SetValue is not overridden, because
        /// on SetOnuPortVlanRequest the count is computed from Vlans.Count rather than stored; to
        /// change it, change the Vlans list.
        /// </summary>
        sealed class VlansCountResponseFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get { return "VlansCount"; }
            }

            public override string LongName
            {
                get { return "Vlans Count"; }
            }

            public override string Description
            {
                get { return "Number of elements in Vlans"; }
            }

            public override bool CanSetValue
            {
                get { return false; }
            }

            /// <summary>
            /// For example, a SetOnuPortVlanRequest holding three VLAN entries yields 3 here.
            /// </summary>
            public override ushort GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetOnuPortVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuPortVlanResponse) parent).VlansCount;
                }
                else if (parent != null && typeof(SetOnuPortVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuPortVlanRequest) parent).VlansCount;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Exposes the VLAN membership table as a bounded list; it is the list whose length
        /// VlansCount reports.
        /// </summary>
        sealed class VlansResponseFieldDescriptor : FieldDescriptor<BoundedList<OnuPortVlanSingle>>
        {
            public override string ShortName
            {
                get { return "Vlans"; }
            }

            public override string LongName
            {
                get { return "Vlans"; }
            }

            public override string Description
            {
                get { return "Table of VLAN domain membership"; }
            }

            /// <summary>
            /// Builds list info for OnuPortVlanSingle entries, passing null for the first two
            /// arguments and a fresh VlansCount descriptor, the field that reports this list's
            /// length, as the third; a new object is built on each call.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<OnuPortVlanSingle>(null, null, new VlansCountResponseFieldDescriptor());
            }

            /// <summary>
            /// On SetOnuPortVlanRequest this returns the message's live list, not a copy, so adding
            /// or removing entries through the result changes the message and its VlansCount
            /// directly.
            /// </summary>
            public override BoundedList<OnuPortVlanSingle> GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetOnuPortVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuPortVlanResponse) parent).Vlans;
                }
                else if (parent != null && typeof(SetOnuPortVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuPortVlanRequest) parent).Vlans;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// On SetOnuPortVlanRequest the property setter throws ArgumentNullException for null
            /// and ArgumentException unless the new list has the same MinimumEntries and
            /// MaximumEntries as the current one, so a value built by cloning the existing list
            /// passes that check.
            /// </summary>
            public override void SetValue(object parent, BoundedList<OnuPortVlanSingle> value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetOnuPortVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuPortVlanResponse) parent).Vlans = value;
                }
                else if (parent != null && typeof(SetOnuPortVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOnuPortVlanRequest) parent).Vlans = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
    }
}
