/*
 * Describes message 0x00cd to the message framework: which request and response types it pairs,
 * its names and category, the converters that turn its messages into the matching 0x00ce messages,
 * and the field descriptors that read and write each message property. The framework uses these
 * field lists to get and set values on the request and response objects by field. OnuPort is the
 * only request and ID field. The response adds the VLAN options, the two policies, the default
 * VLAN, and the Vlans table with its derived count. Each property descriptor calls the matching
 * property, so a set goes through that property's checks and change notification.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Registers the Get ONU Port VLAN request/response pair, with its converters and field lists,
    /// under the switch provisioning category.
    /// </summary>
    class GetOnuPortVlanDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Both message types report MessageID 0x00cd, the same ID given here, so a response is
        /// matched to its request by this one number.
        /// </summary>
        public GetOnuPortVlanDescriptor()
            : base(typeof(GetOnuPortVlanRequest),
                typeof(GetOnuPortVlanResponse),
                (ushort)0x00cd,
                "GetOnuPortVlan", "Get ONU Port VLAN", "ONU (switch) port VLAN",
                Categories.SwitchProvisioning)
        {
        }

        #region Exported Messages

        /// <summary>
        /// A new array is built on each read. The converter turns a Get request into a Set response
        /// (ID 0x00ce), and that response only receives a clone of OnuPort.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[] { new MessageConverter<GetOnuPortVlanRequest, SetOnuPortVlanResponse>("Set ONU Port VLAN Response", (ushort)0x00ce,ToSetResponse), }; }
        }
        /// <summary>
        /// Turns a received Get response into a Set request (ID 0x00ce) that carries every
        /// configured value, so a read port configuration can be sent back as a write.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[] { new MessageConverter<GetOnuPortVlanResponse, SetOnuPortVlanRequest>("Set ONU Port VLAN Request", (ushort)0x00ce, ToSetRequest), }; }
        }

        #region Converter functions

        private static SetOnuPortVlanResponse ToSetResponse(GetOnuPortVlanRequest source)
        {
            return source.ToSetResponse();
        }
        /// <summary>
        /// The returned request gets clones of the reference-typed values, so editing it leaves the
        /// source response unchanged.
        /// </summary>
        private static SetOnuPortVlanRequest ToSetRequest(GetOnuPortVlanResponse source)
        {
            return source.ToSetRequest();
        }
        #endregion

        #endregion

        #region Field lists

        /// <summary>
        /// This holds the same descriptors, in the same order, as GetResponseFields, because the
        /// response is a superset of the request. Each call creates new descriptor instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
            new GetOnuPortVlan_IDField_OnuPortFieldDescriptor(),
            new GetOnuPortVlan_Response_OptsFieldDescriptor(),
            new GetOnuPortVlan_Response_IngressPolicyFieldDescriptor(),
            new GetOnuPortVlan_Response_EgressPolicyFieldDescriptor(),
            new GetOnuPortVlan_Response_PortDefaultVlanFieldDescriptor(),
            new GetOnuPortVlan_Response_VlansCountFieldDescriptor(),
            new GetOnuPortVlan_Response_VlansFieldDescriptor(),
            };
        }

        /// <summary>
        /// OnuPort is the only ID field. SendResult in the request class throws
        /// IDFieldMismatchException when a successful response carries a different OnuPort.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
            new GetOnuPortVlan_IDField_OnuPortFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
            new GetOnuPortVlan_IDField_OnuPortFieldDescriptor(),
            };
        }

        /// <summary>
        /// The order follows the order in which GetOnuPortVlanResponseBase.Pack writes the wire
        /// fields: OnuPort, Opts, IngressPolicy, EgressPolicy, PortDefaultVlan, VlansCount, then
        /// the Vlans entries.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
            new GetOnuPortVlan_IDField_OnuPortFieldDescriptor(),
            new GetOnuPortVlan_Response_OptsFieldDescriptor(),
            new GetOnuPortVlan_Response_IngressPolicyFieldDescriptor(),
            new GetOnuPortVlan_Response_EgressPolicyFieldDescriptor(),
            new GetOnuPortVlan_Response_PortDefaultVlanFieldDescriptor(),
            new GetOnuPortVlan_Response_VlansCountFieldDescriptor(),
            new GetOnuPortVlan_Response_VlansFieldDescriptor(),
            };
        }
        #endregion
    }

    /// <summary>
    /// One descriptor serves both the request and the response base through the two parent type
    /// arguments, with one Get/Set overload pair for each.
    /// </summary>
    class GetOnuPortVlan_IDField_OnuPortFieldDescriptor : FieldDescriptor<PortLabel, GetOnuPortVlanRequestBase, GetOnuPortVlanResponseBase>
    {
        public GetOnuPortVlan_IDField_OnuPortFieldDescriptor()
            : base("OnuPort", "ONU Port", "Target ONU port")
        {
        }

        public override PortLabel GetValue(GetOnuPortVlanRequestBase parent) { return parent.OnuPort; }
        public override void SetValue(GetOnuPortVlanRequestBase parent, PortLabel value) { parent.OnuPort = value; }

        public override PortLabel GetValue(GetOnuPortVlanResponseBase parent) { return parent.OnuPort; }
        /// <summary>
        /// Uses the response property setter, so a null value throws ArgumentNullException and a
        /// changed value raises PropertyChanged for OnuPort.
        /// </summary>
        public override void SetValue(GetOnuPortVlanResponseBase parent, PortLabel value) { parent.OnuPort = value; }
    }

    class GetOnuPortVlan_Response_OptsFieldDescriptor : FieldDescriptor<OnuPortVlanOptions, GetOnuPortVlanResponseBase>
    {
        public GetOnuPortVlan_Response_OptsFieldDescriptor()
            : base("Opts", "Opts", "VLAN options bitmap")
        {
        }

        public override OnuPortVlanOptions GetValue(GetOnuPortVlanResponseBase parent) { return parent.Opts; }
        public override void SetValue(GetOnuPortVlanResponseBase parent, OnuPortVlanOptions value) { parent.Opts = value; }
    }

    class GetOnuPortVlan_Response_IngressPolicyFieldDescriptor : FieldDescriptor<OnuPortVlanPolicy, GetOnuPortVlanResponseBase>
    {
        public GetOnuPortVlan_Response_IngressPolicyFieldDescriptor()
            : base("IngressPolicy", "Ingress Policy", "Ingress forwarding policy")
        {
        }

        public override OnuPortVlanPolicy GetValue(GetOnuPortVlanResponseBase parent) { return parent.IngressPolicy; }
        public override void SetValue(GetOnuPortVlanResponseBase parent, OnuPortVlanPolicy value) { parent.IngressPolicy = value; }
    }

    class GetOnuPortVlan_Response_EgressPolicyFieldDescriptor : FieldDescriptor<OnuPortVlanPolicy, GetOnuPortVlanResponseBase>
    {
        public GetOnuPortVlan_Response_EgressPolicyFieldDescriptor()
            : base("EgressPolicy", "Egress Policy", "Egress forwarding policy")
        {
        }

        public override OnuPortVlanPolicy GetValue(GetOnuPortVlanResponseBase parent) { return parent.EgressPolicy; }
        public override void SetValue(GetOnuPortVlanResponseBase parent, OnuPortVlanPolicy value) { parent.EgressPolicy = value; }
    }

    class GetOnuPortVlan_Response_PortDefaultVlanFieldDescriptor : FieldDescriptor<VlanTag, GetOnuPortVlanResponseBase>
    {
        public GetOnuPortVlan_Response_PortDefaultVlanFieldDescriptor()
            : base("PortDefaultVlan", "Port Default Vlan", "Port default VLAN tag")
        {
        }

        public override VlanTag GetValue(GetOnuPortVlanResponseBase parent) { return parent.PortDefaultVlan; }
        public override void SetValue(GetOnuPortVlanResponseBase parent, VlanTag value) { parent.PortDefaultVlan = value; }
    }

    /// <summary>
    /// The count is never stored on its own. It always reflects Vlans.Count, so setting it is
    /// turned off and there is no SetValue.
    /// </summary>
    class GetOnuPortVlan_Response_VlansCountFieldDescriptor : FieldDescriptor<UInt16, GetOnuPortVlanResponseBase>
    {
        public GetOnuPortVlan_Response_VlansCountFieldDescriptor()
            : base("VlansCount", "Vlans Count", "Number of elements in Vlans")
        {
        }

        public override bool CanSetValue { get { return false; } }
        public override UInt16 GetValue(GetOnuPortVlanResponseBase parent) { return parent.VlansCount; }
    }

    class GetOnuPortVlan_Response_VlansFieldDescriptor : FieldDescriptor<BoundedList<OnuPortVlanSingle>, GetOnuPortVlanResponseBase>
    {
        public GetOnuPortVlan_Response_VlansFieldDescriptor()
            : base("Vlans", "Vlans", "Table of VLAN domain membership")
        {
        }

        /// <summary>
        /// Links the Vlans table to the VlansCount descriptor as its length field, so the framework
        /// reads the entry count from that field rather than from a stored value.
        /// </summary>
        public override MessageFramework.IListFieldInfo GetListInfo()
        {
            return new MessageFramework.ListFieldInfo<OnuPortVlanSingle>(lenField: new GetOnuPortVlan_Response_VlansCountFieldDescriptor());
        }

        public override BoundedList<OnuPortVlanSingle> GetValue(GetOnuPortVlanResponseBase parent) { return parent.Vlans; }
        /// <summary>
        /// The property setter rejects a null list and a list whose MinimumEntries or
        /// MaximumEntries differ from the current list's.
        /// </summary>
        public override void SetValue(GetOnuPortVlanResponseBase parent, BoundedList<OnuPortVlanSingle> value) { parent.Vlans = value; }
    }
}
