/*
 * Describes message 205, a query for one ONU port's VLAN settings, to the message framework: its
 * request and response types, display names, category, field accessors and conversions. Each
 * converter feeds a Get message to a static method that calls the message's own conversion method,
 * producing the matching Set message with ID 206. The request is turned into a Set response and
 * the response into a Set request. Field descriptors read and write properties on
 * GetOnuPortVlanRequestBase and GetOnuPortVlanResponseBase, so the framework can inspect or edit a
 * message field by field.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
	class GetOnuPortVlanDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Passes the request and response types, message ID 205, the internal name, the display
		/// name, the description and the category to the base descriptor.
		/// </summary>
		public GetOnuPortVlanDescriptor() : base(
			typeof(GetOnuPortVlanRequest),
			typeof(GetOnuPortVlanResponse),
			205,
			"GetOnuPortVlan",
			"Get ONU Port VLAN",
			"ONU (switch) port VLAN",
            Categories.SwitchProvisioning)
		{ }

		#region " Request Converters "
		/// <summary>
		/// Builds a new array on every read, so callers never share a converter list.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get 
			{
				return new IMessageConverter[]
				{
					new MessageConverter<GetOnuPortVlanRequest, SetOnuPortVlanResponse>(
						"Set ONU Port VLAN Response",
						206,
						ToSetResponse),
				};
			}
		}
		#endregion
		#region " Response Converters "
		/// <summary>
		/// Mirrors the request converter: a received Get response becomes a Set request under
		/// message ID 206, ready to write the same settings back.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get 
			{
				return new IMessageConverter[]
                {
					new MessageConverter<GetOnuPortVlanResponse, SetOnuPortVlanRequest>(
						"Set ONU Port VLAN Request",
						206,
						ToSetRequest),
                };
			}
		}
		#endregion
		#region " Converter Methods "
		/// <summary>
		/// Static wrappers let plain method groups serve as the converter delegates.
		/// </summary>
		private static SetOnuPortVlanResponse ToSetResponse(GetOnuPortVlanRequest source)
		{ return source.ToSetResponse(); }
		private static SetOnuPortVlanRequest ToSetRequest(GetOnuPortVlanResponse source)
		{ return source.ToSetRequest(); }
		#endregion
		#region " Fields "
		/// <summary>
		/// Lists the fields in the order GetOnuPortVlanResponseBase packs them: port, options, both
		/// policies, default VLAN, count, then the VLAN entries.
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
		/// OnuPort is the only field the request and the response both carry, so it alone
		/// identifies the port being queried.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOnuPortVlan_IDField_OnuPortFieldDescriptor(),
			};
		}
		/// <summary>
		/// The request needs only the target port.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOnuPortVlan_IDField_OnuPortFieldDescriptor(),
			};
		}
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

	#region " Field Descriptors "
	/// <summary>
	/// Takes both parent types, so a single descriptor reads and writes OnuPort on either the
	/// request or the response.
	/// </summary>
	class GetOnuPortVlan_IDField_OnuPortFieldDescriptor : FieldDescriptor<PortLabel, GetOnuPortVlanRequestBase, GetOnuPortVlanResponseBase>
	{
		public GetOnuPortVlan_IDField_OnuPortFieldDescriptor() : base(
			"OnuPort",
			"ONU Port",
			"Target ONU port")
		{ }

		public override PortLabel GetValue(GetOnuPortVlanRequestBase parent)
		{ return parent.OnuPort; }
		public override void SetValue(GetOnuPortVlanRequestBase parent, PortLabel value)
		{ parent.OnuPort = value; }
		public override PortLabel GetValue(GetOnuPortVlanResponseBase parent)
		{ return parent.OnuPort; }
		public override void SetValue(GetOnuPortVlanResponseBase parent, PortLabel value)
		{ parent.OnuPort = value; }
	}
	class GetOnuPortVlan_Response_OptsFieldDescriptor : FieldDescriptor<OnuPortVlanOptions, GetOnuPortVlanResponseBase>
	{
		public GetOnuPortVlan_Response_OptsFieldDescriptor() : base(
			"Opts",
			"Opts",
			"VLAN options bitmap")
		{ }

		public override OnuPortVlanOptions GetValue(GetOnuPortVlanResponseBase parent)
		{ return parent.Opts; }
		public override void SetValue(GetOnuPortVlanResponseBase parent, OnuPortVlanOptions value)
		{ parent.Opts = value; }
	}
	class GetOnuPortVlan_Response_IngressPolicyFieldDescriptor : FieldDescriptor<OnuPortVlanPolicy, GetOnuPortVlanResponseBase>
	{
		public GetOnuPortVlan_Response_IngressPolicyFieldDescriptor() : base(
			"IngressPolicy",
			"Ingress Policy",
			"Ingress forwarding policy")
		{ }

		public override OnuPortVlanPolicy GetValue(GetOnuPortVlanResponseBase parent)
		{ return parent.IngressPolicy; }
		public override void SetValue(GetOnuPortVlanResponseBase parent, OnuPortVlanPolicy value)
		{ parent.IngressPolicy = value; }
	}
	class GetOnuPortVlan_Response_EgressPolicyFieldDescriptor : FieldDescriptor<OnuPortVlanPolicy, GetOnuPortVlanResponseBase>
	{
		public GetOnuPortVlan_Response_EgressPolicyFieldDescriptor() : base(
			"EgressPolicy",
			"Egress Policy",
			"Egress forwarding policy")
		{ }

		public override OnuPortVlanPolicy GetValue(GetOnuPortVlanResponseBase parent)
		{ return parent.EgressPolicy; }
		public override void SetValue(GetOnuPortVlanResponseBase parent, OnuPortVlanPolicy value)
		{ parent.EgressPolicy = value; }
	}
	class GetOnuPortVlan_Response_PortDefaultVlanFieldDescriptor : FieldDescriptor<VlanTag, GetOnuPortVlanResponseBase>
	{
		public GetOnuPortVlan_Response_PortDefaultVlanFieldDescriptor() : base(
			"PortDefaultVlan",
			"Port Default Vlan",
			"Port default VLAN tag")
		{ }

		public override VlanTag GetValue(GetOnuPortVlanResponseBase parent)
		{ return parent.PortDefaultVlan; }
		public override void SetValue(GetOnuPortVlanResponseBase parent, VlanTag value)
		{ parent.PortDefaultVlan = value; }
	}
	class GetOnuPortVlan_Response_VlansCountFieldDescriptor : FieldDescriptor<UInt16, GetOnuPortVlanResponseBase>
	{
		public GetOnuPortVlan_Response_VlansCountFieldDescriptor() : base(
			"VlansCount",
			"Vlans Count",
			"Number of elements in Vlans")
		{ }

        /// <summary>
        /// VlansCount has no setter on the response base, where it is Vlans.Count cast to UInt16. A
        /// caller changes it only by changing the Vlans list, and this override reports that it
        /// cannot be set.
        /// </summary>
        public override bool CanSetValue
        {
            get
            {
				return false;
            }
        }
		public override UInt16 GetValue(GetOnuPortVlanResponseBase parent)
		{ return parent.VlansCount; }
	}
	class GetOnuPortVlan_Response_VlansFieldDescriptor : FieldDescriptor<BoundedList<OnuPortVlanSingle>, GetOnuPortVlanResponseBase>
	{
		public GetOnuPortVlan_Response_VlansFieldDescriptor() : base(
			"Vlans",
			"Vlans",
			"Table of VLAN domain membership")
		{ }

		/// <summary>
		/// Ties the Vlans list to the count descriptor, so the framework can find the field that
		/// holds the element count. The other three arguments are left null.
		/// </summary>
		public override IListFieldInfo GetListInfo()
		{
			return new ListFieldInfo<OnuPortVlanSingle>(
			    null,
			    null,
				new GetOnuPortVlan_Response_VlansCountFieldDescriptor(),
				null);
		}
		public override BoundedList<OnuPortVlanSingle> GetValue(GetOnuPortVlanResponseBase parent)
		{ return parent.Vlans; }
		/// <summary>
		/// The response base setter throws on null. It also throws when the new list's
		/// MinimumEntries or MaximumEntries differ from the current list's, so a replacement must
		/// keep the same bounds.
		/// </summary>
		public override void SetValue(GetOnuPortVlanResponseBase parent, BoundedList<OnuPortVlanSingle> value)
		{ parent.Vlans = value; }
	}
	#endregion
}
