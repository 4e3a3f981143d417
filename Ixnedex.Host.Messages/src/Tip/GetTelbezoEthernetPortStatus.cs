/*
 * Describes message 305 to the message framework. The descriptor ties
 * GetTelbezoEthernetPortStatusRequest to its response type and supplies a name, title, description
 * and category. It also lists one field descriptor per value, and each of these gets or sets a
 * single property on the request or response, so generic code can reach fields without knowing the
 * concrete message types. TargetPort is the only ID and request field and also appears in the
 * response. The other fields are response-only, and each of the two lists names a read-only count
 * field as its length, with a bound of 32 entries.
 */
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{

    #region MessageDescriptor

    /// <summary>
    /// The base constructor receives the request and response types, message ID 305, an internal
    /// name, a display title, a description and the category.
    /// </summary>
    internal class GetTelbezoEthernetPortStatusDescriptor : MessageDescriptor
    {
        public GetTelbezoEthernetPortStatusDescriptor()
            : base(typeof(GetTelbezoEthernetPortStatusRequest),
                typeof(GetTelbezoEthernetPortStatusResponse),
                305, "GetTelbezoEthernetPortStatus", "TELBEZO Get Ethernet Port Status",
                "Get the status of an ONU ethernet port", Categories.Telbezo)
        {
        }

        /// <summary>
        /// Neither direction has converters; a new empty array is returned on each access.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[]{};}
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[]{};}
        }

        /// <summary>
        /// Nine descriptors in the same order GetTelbezoEthernetPortStatusUtil packs the fields:
        /// port, four booleans, then each list preceded by its count. Each call builds new
        /// descriptor instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetTelbezoEthernetPortStatus_IDField_TargetPortFieldDescriptor(),
                    new GetTelbezoEthernetPortStatus_Response_LinkedFieldDescriptor(),
                    new GetTelbezoEthernetPortStatus_Response_FlowControlEnabledFieldDescriptor(),
                    new GetTelbezoEthernetPortStatus_Response_PhyEnabledFieldDescriptor(),
                    new GetTelbezoEthernetPortStatus_Response_AutoNegoEnabledFieldDescriptor(),
                    new GetTelbezoEthernetPortStatus_Response_AbilitiesCountFieldDescriptor(),
                    new GetTelbezoEthernetPortStatus_Response_AbilitiesFieldDescriptor(),
                    new GetTelbezoEthernetPortStatus_Response_AdvertisedCountFieldDescriptor(),
                    new GetTelbezoEthernetPortStatus_Response_AdvertisedFieldDescriptor()
                };
        }

        /// <summary>
        /// TargetPort alone is the ID field; the same descriptor class is also the only request
        /// field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetTelbezoEthernetPortStatus_IDField_TargetPortFieldDescriptor()
                };
        }

        /// <summary>
        /// The request carries only the port to query.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetTelbezoEthernetPortStatus_IDField_TargetPortFieldDescriptor()
                };
        }

        /// <summary>
        /// Same set as GetAllFields, because the response echoes TargetPort ahead of the status
        /// fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetTelbezoEthernetPortStatus_IDField_TargetPortFieldDescriptor(),
                    new GetTelbezoEthernetPortStatus_Response_LinkedFieldDescriptor(),
                    new GetTelbezoEthernetPortStatus_Response_FlowControlEnabledFieldDescriptor(),
                    new GetTelbezoEthernetPortStatus_Response_PhyEnabledFieldDescriptor(),
                    new GetTelbezoEthernetPortStatus_Response_AutoNegoEnabledFieldDescriptor(),
                    new GetTelbezoEthernetPortStatus_Response_AbilitiesCountFieldDescriptor(),
                    new GetTelbezoEthernetPortStatus_Response_AbilitiesFieldDescriptor(),
                    new GetTelbezoEthernetPortStatus_Response_AdvertisedCountFieldDescriptor(),
                    new GetTelbezoEthernetPortStatus_Response_AdvertisedFieldDescriptor()
                };
        }
    }

    #endregion

    #region IDFields

    #region IDField TargetPortFieldDescriptor definition
    /// <summary>
    /// Typed over both request and response, so one descriptor serves both messages and the
    /// GetValue and SetValue overloads are chosen by parent type. The value type is
    /// TelbezoOnuPortLabelBase, so any derived label can be passed through.
    /// </summary>
    internal class GetTelbezoEthernetPortStatus_IDField_TargetPortFieldDescriptor :
        FieldDescriptor<TelbezoOnuPortLabelBase, GetTelbezoEthernetPortStatusRequest, GetTelbezoEthernetPortStatusResponse>
    {
        public GetTelbezoEthernetPortStatus_IDField_TargetPortFieldDescriptor()
            :base("TargetPort", "Target Port", "Target ONU port")
        {}

        #region IFieldDescriptor<TelbezoOnuPortLabelBase,GetTelbezoEthernetPortStatusRequest,GetTelbezoEthernetPortStatusResponse> Members
        /// <summary>
        /// Reads the port from a request; the response overload below reads the echoed port.
        /// </summary>
        public override TelbezoOnuPortLabelBase GetValue(GetTelbezoEthernetPortStatusRequest parent)
        {
            return parent.TargetPort;
        }

        public override void SetValue(GetTelbezoEthernetPortStatusRequest parent, TelbezoOnuPortLabelBase value)
        {
            parent.TargetPort=value;
        }

        public override TelbezoOnuPortLabelBase GetValue(GetTelbezoEthernetPortStatusResponse parent)
        {
            return parent.TargetPort;
        }

        /// <summary>
        /// Writes straight through to the response property; any checks on the value are left to
        /// that property.
        /// </summary>
        public override void SetValue(GetTelbezoEthernetPortStatusResponse parent, TelbezoOnuPortLabelBase value)
        {
            parent.TargetPort=value;
        }
        #endregion
    }
    #endregion

    #endregion

    #region Response field definitions
    #region Response field LinkedFieldDescriptor definition
    /// <summary>
    /// Response-only field; the description states that true means the link is up.
    /// </summary>
    internal class GetTelbezoEthernetPortStatus_Response_LinkedFieldDescriptor :
        FieldDescriptor<bool, GetTelbezoEthernetPortStatusResponse>
    {
        public GetTelbezoEthernetPortStatus_Response_LinkedFieldDescriptor()
            :base("Linked", "Linked", "Link UP or DOWN (true implies UP)")
        {}

        #region IFieldDescriptor<bool,GetTelbezoEthernetPortStatusResponse> Members
        /// <summary>
        /// Plain read of the response flag; nothing is converted.
        /// </summary>
        public override bool GetValue(GetTelbezoEthernetPortStatusResponse parent)
        {
            return parent.Linked;
        }

        public override void SetValue(GetTelbezoEthernetPortStatusResponse parent, bool value)
        {
            parent.Linked=value;
        }
        #endregion
    }
    #endregion

    #region Response field FlowControlEnabledFieldDescriptor definition
    /// <summary>
    /// Response-only boolean for the port's flow-control state.
    /// </summary>
    internal class GetTelbezoEthernetPortStatus_Response_FlowControlEnabledFieldDescriptor :
        FieldDescriptor<bool, GetTelbezoEthernetPortStatusResponse>
    {
        public GetTelbezoEthernetPortStatus_Response_FlowControlEnabledFieldDescriptor()
            :base("FlowControlEnabled", "Flow Control Enabled", "Flow control enabled")
        {}

        #region IFieldDescriptor<bool,GetTelbezoEthernetPortStatusResponse> Members
        public override bool GetValue(GetTelbezoEthernetPortStatusResponse parent)
        {
            return parent.FlowControlEnabled;
        }

        public override void SetValue(GetTelbezoEthernetPortStatusResponse parent, bool value)
        {
            parent.FlowControlEnabled=value;
        }
        #endregion
    }
    #endregion

    #region Response field PhyEnabledFieldDescriptor definition
    /// <summary>
    /// Response-only boolean for the PHY state.
    /// </summary>
    internal class GetTelbezoEthernetPortStatus_Response_PhyEnabledFieldDescriptor :
        FieldDescriptor<bool, GetTelbezoEthernetPortStatusResponse>
    {
        public GetTelbezoEthernetPortStatus_Response_PhyEnabledFieldDescriptor()
            :base("PhyEnabled", "Phy Enabled", "PHY enabled")
        {}

        #region IFieldDescriptor<bool,GetTelbezoEthernetPortStatusResponse> Members
        public override bool GetValue(GetTelbezoEthernetPortStatusResponse parent)
        {
            return parent.PhyEnabled;
        }

        public override void SetValue(GetTelbezoEthernetPortStatusResponse parent, bool value)
        {
            parent.PhyEnabled=value;
        }
        #endregion
    }
    #endregion

    #region Response field AutoNegoEnabledFieldDescriptor definition
    /// <summary>
    /// Response-only boolean for the auto-negotiation state.
    /// </summary>
    internal class GetTelbezoEthernetPortStatus_Response_AutoNegoEnabledFieldDescriptor :
        FieldDescriptor<bool, GetTelbezoEthernetPortStatusResponse>
    {
        public GetTelbezoEthernetPortStatus_Response_AutoNegoEnabledFieldDescriptor()
            :base("AutoNegoEnabled", "Auto Nego Enabled", "Auto-negotiation enabled")
        {}

        #region IFieldDescriptor<bool,GetTelbezoEthernetPortStatusResponse> Members
        public override bool GetValue(GetTelbezoEthernetPortStatusResponse parent)
        {
            return parent.AutoNegoEnabled;
        }

        public override void SetValue(GetTelbezoEthernetPortStatusResponse parent, bool value)
        {
            parent.AutoNegoEnabled=value;
        }
        #endregion
    }
    #endregion

    #region Response field AbilitiesCountFieldDescriptor definition
    /// <summary>
    /// Length of Abilities, and the counter named by the Abilities list info. There is no SetValue
    /// override, and CanSetValue returns false, so the count follows the list rather than being
    /// edited directly.
    /// </summary>
    internal class GetTelbezoEthernetPortStatus_Response_AbilitiesCountFieldDescriptor :
        FieldDescriptor<byte, GetTelbezoEthernetPortStatusResponse>
    {
        public GetTelbezoEthernetPortStatus_Response_AbilitiesCountFieldDescriptor()
            :base("AbilitiesCount", "Abilities Count", "Number of elements in Abilities")
        {}

        public override bool CanSetValue{get{return false;}}
        #region IFieldDescriptor<byte,GetTelbezoEthernetPortStatusResponse> Members
        /// <summary>
        /// The value comes from the response's AbilitiesCount property, not from a separately
        /// stored number.
        /// </summary>
        public override byte GetValue(GetTelbezoEthernetPortStatusResponse parent)
        {
            return parent.AbilitiesCount;
        }
        #endregion
    }
    #endregion

    #region Response field AbilitiesFieldDescriptor definition
    /// <summary>
    /// Exposes the whole Abilities list as one field of type BoundedList&lt;TelbezoOnuAutoCaps&gt;.
    /// </summary>
    internal class GetTelbezoEthernetPortStatus_Response_AbilitiesFieldDescriptor :
        FieldDescriptor<BoundedList<TelbezoOnuAutoCaps>, GetTelbezoEthernetPortStatusResponse>
    {
        public GetTelbezoEthernetPortStatus_Response_AbilitiesFieldDescriptor()
            :base("Abilities", "Abilities", "Local auto-negotiation abilities")
        {}

        #region IFieldDescriptor<BoundedList<TelbezoOnuAutoCaps>,GetTelbezoEthernetPortStatusResponse> Members
        /// <summary>
        /// Passes 32, the same maximum that GetTelbezoEthernetPortStatusUtil gives its lists, and
        /// links a new AbilitiesCount descriptor as the list's counter. A fresh info object is
        /// built on each call.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<TelbezoOnuAutoCaps>(null,32,
                new GetTelbezoEthernetPortStatus_Response_AbilitiesCountFieldDescriptor(),null);
        }

        public override BoundedList<TelbezoOnuAutoCaps> GetValue(GetTelbezoEthernetPortStatusResponse parent)
        {
            return parent.Abilities;
        }

        /// <summary>
        /// Replaces the response's whole list instead of editing its entries.
        /// </summary>
        public override void SetValue(GetTelbezoEthernetPortStatusResponse parent, BoundedList<TelbezoOnuAutoCaps> value)
        {
            parent.Abilities=value;
        }
        #endregion
    }
    #endregion

    #region Response field AdvertisedCountFieldDescriptor definition
    /// <summary>
    /// Length of Advertised; like AbilitiesCount it is read-only and exists to be linked from the
    /// list info.
    /// </summary>
    internal class GetTelbezoEthernetPortStatus_Response_AdvertisedCountFieldDescriptor :
        FieldDescriptor<byte, GetTelbezoEthernetPortStatusResponse>
    {
        public GetTelbezoEthernetPortStatus_Response_AdvertisedCountFieldDescriptor()
            :base("AdvertisedCount", "Advertised Count", "Number of elements in Advertised")
        {}

        public override bool CanSetValue{get{return false;}}
        #region IFieldDescriptor<byte,GetTelbezoEthernetPortStatusResponse> Members
        public override byte GetValue(GetTelbezoEthernetPortStatusResponse parent)
        {
            return parent.AdvertisedCount;
        }
        #endregion
    }
    #endregion

    #region Response field AdvertisedFieldDescriptor definition
    /// <summary>
    /// Exposes the Advertised list, using the same element type and bound as Abilities.
    /// </summary>
    internal class GetTelbezoEthernetPortStatus_Response_AdvertisedFieldDescriptor :
        FieldDescriptor<BoundedList<TelbezoOnuAutoCaps>, GetTelbezoEthernetPortStatusResponse>
    {
        public GetTelbezoEthernetPortStatus_Response_AdvertisedFieldDescriptor()
            :base("Advertised", "Advertised", "Advertised auto-negotiation abilities")
        {}

        #region IFieldDescriptor<BoundedList<TelbezoOnuAutoCaps>,GetTelbezoEthernetPortStatusResponse> Members
        /// <summary>
        /// Same shape as the Abilities list info, but the counter is the AdvertisedCount
        /// descriptor.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<TelbezoOnuAutoCaps>(null,32,
                new GetTelbezoEthernetPortStatus_Response_AdvertisedCountFieldDescriptor(),null);
        }

        public override BoundedList<TelbezoOnuAutoCaps> GetValue(GetTelbezoEthernetPortStatusResponse parent)
        {
            return parent.Advertised;
        }

        /// <summary>
        /// Replaces the response's whole Advertised list.
        /// </summary>
        public override void SetValue(GetTelbezoEthernetPortStatusResponse parent, BoundedList<TelbezoOnuAutoCaps> value)
        {
            parent.Advertised=value;
        }
        #endregion
    }
    #endregion

    #endregion
}
