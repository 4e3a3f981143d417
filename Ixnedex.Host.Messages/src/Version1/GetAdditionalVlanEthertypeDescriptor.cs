/*
 * Describes message 0x82 to the message framework: which request and response classes carry it,
 * its display names and category, how it converts into the matching Set message 0x83, and which
 * fields a tool can read and write. The descriptor holds no state; every property and method
 * builds new converter and field-descriptor objects on each call. Each of the three field
 * descriptors below wraps one property of GetAdditionalVlanEthertypeResponseBase with a typed
 * getter and setter, so the framework can reach a field by name without knowing the concrete
 * message class.
 */
namespace Ixnedex.Host.Messages.Version1
{
    using System.Collections.Generic;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Version1.Structures;

    internal class GetAdditionalVlanEthertypeDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The ID passed here is the same one that GetAdditionalVlanEthertypeRequest and
        /// GetAdditionalVlanEthertypeResponse report as MessageID, so lookups by ID and lookups by
        /// type agree.
        /// </summary>
        public GetAdditionalVlanEthertypeDescriptor()
            : base(
                typeof(GetAdditionalVlanEthertypeRequest),
                typeof(GetAdditionalVlanEthertypeResponse),
                0x82,
                "GetAdditionalVlanEthertype",
                "Get Additional VLAN Ethertype",
                "Allows host to define VLAN type other than 0x8100 for OLT",
                Categories.NetworkParams)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                var list = new IMessageConverter[1];
                // The request carries nothing to copy, so this converter yields an empty Set
                // response through GetAdditionalVlanEthertypeRequest.ToSetResponse.
                list[0] = new MessageConverter<GetAdditionalVlanEthertypeRequest, SetAdditionalVlanEthertypeResponse>("Set Additional VLAN Ethertype Response", 0x83, ToSetResponse);
                return list;
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                var list = new IMessageConverter[1];
                // Turns a received Get response into a Set request with the same AltEthType, UseUp
                // and UseDown, so values that were read can be written back unchanged.
                list[0] = new MessageConverter<GetAdditionalVlanEthertypeResponse, SetAdditionalVlanEthertypeRequest>("Set Additional VLAN Ethertype Request", 0x83, ToSetRequest);
                return list;
            }
        }

        static SetAdditionalVlanEthertypeResponse ToSetResponse(GetAdditionalVlanEthertypeRequest source)
        {
            return source.ToSetResponse();
        }

        static SetAdditionalVlanEthertypeRequest ToSetRequest(GetAdditionalVlanEthertypeResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Lists the same three response fields as GetResponseFields, because the request
        /// contributes no fields of its own.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            var list = new IFieldDescriptor[3];
            list[0] = new GetAdditionalVlanEthertype_Response_AltEthTypeFieldDescriptor();
            list[1] = new GetAdditionalVlanEthertype_Response_UseUpFieldDescriptor();
            list[2] = new GetAdditionalVlanEthertype_Response_UseDownFieldDescriptor();
            return list;
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            var list = new IFieldDescriptor[3];
            list[0] = new GetAdditionalVlanEthertype_Response_AltEthTypeFieldDescriptor();
            list[1] = new GetAdditionalVlanEthertype_Response_UseUpFieldDescriptor();
            list[2] = new GetAdditionalVlanEthertype_Response_UseDownFieldDescriptor();
            return list;
        }
    }

    /// <summary>
    /// Gives typed access to AltEthType on any GetAdditionalVlanEthertypeResponseBase, whether or
    /// not it is the concrete response class.
    /// </summary>
    internal class GetAdditionalVlanEthertype_Response_AltEthTypeFieldDescriptor : FieldDescriptor<ushort, GetAdditionalVlanEthertypeResponseBase>
    {
        public GetAdditionalVlanEthertype_Response_AltEthTypeFieldDescriptor()
            : base("AltEthType", "Alt Eth Type", "Alternate VLAN type (in addition to 0x8100) that OLT will recognize as VLAN")
        {
        }

        public override ushort GetValue(GetAdditionalVlanEthertypeResponseBase parent)
        {
            return parent.AltEthType;
        }

        public override void SetValue(GetAdditionalVlanEthertypeResponseBase parent, ushort value)
        {
            parent.AltEthType = value;
        }
    }

    /// <summary>
    /// Gives typed access to the UseUp flag on any GetAdditionalVlanEthertypeResponseBase.
    /// </summary>
    internal class GetAdditionalVlanEthertype_Response_UseUpFieldDescriptor : FieldDescriptor<bool, GetAdditionalVlanEthertypeResponseBase>
    {
        public GetAdditionalVlanEthertype_Response_UseUpFieldDescriptor()
            : base("UseUp", "Use Up", "Use this VLAN type to tag upstream")
        {
        }

        public override bool GetValue(GetAdditionalVlanEthertypeResponseBase parent)
        {
            return parent.UseUp;
        }

        public override void SetValue(GetAdditionalVlanEthertypeResponseBase parent, bool value)
        {
            parent.UseUp = value;
        }
    }

    /// <summary>
    /// Gives typed access to the UseDown flag on any GetAdditionalVlanEthertypeResponseBase.
    /// </summary>
    internal class GetAdditionalVlanEthertype_Response_UseDownFieldDescriptor : FieldDescriptor<bool, GetAdditionalVlanEthertypeResponseBase>
    {
        public GetAdditionalVlanEthertype_Response_UseDownFieldDescriptor()
            : base("UseDown", "Use Down", "Use this VLAN type to tag downstream")
        {
        }

        public override bool GetValue(GetAdditionalVlanEthertypeResponseBase parent)
        {
            return parent.UseDown;
        }

        public override void SetValue(GetAdditionalVlanEthertypeResponseBase parent, bool value)
        {
            parent.UseDown = value;
        }
    }
}
