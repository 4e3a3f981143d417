/*
 * Registers message 0xD3 with the message framework: it names the request and response types and
 * the Igmp category, and supplies converters and field descriptors. The converters turn a Get
 * request into a Set response, and a Get response into a Set request, both with ID 0xD4. The field
 * descriptors give generic code typed get and set access to the message's properties. Onu is the
 * single ID field and is shared by request and response, while the other three fields exist only
 * on the response.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	internal class GetOnuIgmpVlanProvisioningDescriptor : MessageDescriptor
	{
		/// <summary>
		/// The ID 0xD3 passed here matches the IMessagePart.MessageID that both the request and the
		/// response classes return.
		/// </summary>
		public GetOnuIgmpVlanProvisioningDescriptor() : base(
			typeof(GetOnuIgmpVlanProvisioningRequest),
			typeof(GetOnuIgmpVlanProvisioningResponse),
			0xD3,
			"GetOnuIgmpVlanProvisioning",
			"Get ONU IGMP VLAN Provisioning",
			"ONU IGMP VLAN provsioning",
			Categories.Igmp) {}

		#region IMessage Members

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// Each read builds a new array. The single converter calls ToSetResponse, which
				// copies only the cloned Onu into the Set response.
				return new IMessageConverter[]
					{
					new MessageConverter<GetOnuIgmpVlanProvisioningRequest, SetOnuIgmpVlanProvisioningResponse>("Set ONU IGMP VLAN Provisioning Response", 0xD4, new MessagePartConverter<GetOnuIgmpVlanProvisioningRequest, SetOnuIgmpVlanProvisioningResponse>(ToSetResponse)),
					};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// The converter calls ToSetRequest, which copies the cloned Onu, the
				// ActionForUnmanaged value and a clone of Vlans into the Set request.
				return new IMessageConverter[]
					{
					new MessageConverter<GetOnuIgmpVlanProvisioningResponse, SetOnuIgmpVlanProvisioningRequest>("Set ONU IGMP VLAN Provisioning Request", 0xD4, new MessagePartConverter<GetOnuIgmpVlanProvisioningResponse, SetOnuIgmpVlanProvisioningRequest>(ToSetRequest)),
					};
			}
		}

		private static SetOnuIgmpVlanProvisioningResponse ToSetResponse(GetOnuIgmpVlanProvisioningRequest source)
		{
			return source.ToSetResponse();
		}

		private static SetOnuIgmpVlanProvisioningRequest ToSetRequest(GetOnuIgmpVlanProvisioningResponse source)
		{
			return source.ToSetRequest();
		}

		/// <summary>
		/// Lists the fields in the same order the response base packs them: Onu (6 bytes), action
		/// (1 byte), count (1 byte), then 5 bytes per VLAN entry.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
				{
				new GetOnuIgmpVlanProvisioning_IDField_OnuFieldDescriptor(),
				new GetOnuIgmpVlanProvisioning_Response_ActionForUnmanagedFieldDescriptor(),
				new GetOnuIgmpVlanProvisioning_Response_VlansCountFieldDescriptor(),
				new GetOnuIgmpVlanProvisioning_Response_VlansFieldDescriptor(),
				};
		}

		/// <summary>
		/// Onu is the only ID field, so it is the value that SendResult compares between request
		/// and response on a successful send.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
				{
				new GetOnuIgmpVlanProvisioning_IDField_OnuFieldDescriptor(),
				};
		}

		/// <summary>
		/// The request carries nothing but the target ONU.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
				{
				new GetOnuIgmpVlanProvisioning_IDField_OnuFieldDescriptor(),
				};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
				{
				new GetOnuIgmpVlanProvisioning_IDField_OnuFieldDescriptor(),
				new GetOnuIgmpVlanProvisioning_Response_ActionForUnmanagedFieldDescriptor(),
				new GetOnuIgmpVlanProvisioning_Response_VlansCountFieldDescriptor(),
				new GetOnuIgmpVlanProvisioning_Response_VlansFieldDescriptor(),
				};
		}

		#endregion
	}
}
namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// The two parent type arguments let one descriptor read and write Onu on both the request base
	/// and the response base.
	/// </summary>
	internal class GetOnuIgmpVlanProvisioning_IDField_OnuFieldDescriptor : FieldDescriptor<MacAddress, GetOnuIgmpVlanProvisioningRequestBase, GetOnuIgmpVlanProvisioningResponseBase>
	{
		public GetOnuIgmpVlanProvisioning_IDField_OnuFieldDescriptor() : base(
			"Onu",
			"ONU",
			"Target ONU") {}

		public override MacAddress GetValue(GetOnuIgmpVlanProvisioningRequestBase parent)
		{
			return parent.Onu;
		}

		public override void SetValue(GetOnuIgmpVlanProvisioningRequestBase parent, MacAddress value)
		{
			parent.Onu = value;
		}
		public override MacAddress GetValue(GetOnuIgmpVlanProvisioningResponseBase parent)
		{
			return parent.Onu;
		}

		public override void SetValue(GetOnuIgmpVlanProvisioningResponseBase parent, MacAddress value)
		{
			parent.Onu = value;
		}
	}

	internal class GetOnuIgmpVlanProvisioning_Response_ActionForUnmanagedFieldDescriptor : FieldDescriptor<OnuIgmpVlanGroupAction, GetOnuIgmpVlanProvisioningResponseBase>
	{
		public GetOnuIgmpVlanProvisioning_Response_ActionForUnmanagedFieldDescriptor() : base(
			"ActionForUnmanaged",
			"Action For Unmanaged",
			"Which action do we want to take for unmanaged groups?") {}

		public override OnuIgmpVlanGroupAction GetValue(GetOnuIgmpVlanProvisioningResponseBase parent)
		{
			return parent.ActionForUnmanaged;
		}

		public override void SetValue(GetOnuIgmpVlanProvisioningResponseBase parent, OnuIgmpVlanGroupAction value)
		{
			parent.ActionForUnmanaged = value;
		}
	}

	internal class GetOnuIgmpVlanProvisioning_Response_VlansCountFieldDescriptor : FieldDescriptor<byte, GetOnuIgmpVlanProvisioningResponseBase>
	{
		public GetOnuIgmpVlanProvisioning_Response_VlansCountFieldDescriptor() : base(
			"VlansCount",
			"Vlans Count",
			"Number of elements in Vlans") {}

		/// <summary>
		/// VlansCount is computed from Vlans.Count and cast to byte, so this descriptor has no
		/// SetValue override and reports it as read-only.
		/// </summary>
		public override bool CanSetValue { get { return false; } }

		public override byte GetValue(GetOnuIgmpVlanProvisioningResponseBase parent)
		{
			return parent.VlansCount;
		}
	}

	internal class GetOnuIgmpVlanProvisioning_Response_VlansFieldDescriptor : FieldDescriptor<BoundedList<OnuOneIgmpVlan>, GetOnuIgmpVlanProvisioningResponseBase>
	{
		public GetOnuIgmpVlanProvisioning_Response_VlansFieldDescriptor() : base(
			"Vlans",
			"Vlans",
			"Per IGMP VLAN information") {}

		public override IListFieldInfo GetListInfo()
		{
            // Passes the count descriptor so the list is tied to VlansCount; the other three
            // arguments are left null.
            return new ListFieldInfo<OnuOneIgmpVlan>(null, null, new GetOnuIgmpVlanProvisioning_Response_VlansCountFieldDescriptor(), null);
		}

		public override BoundedList<OnuOneIgmpVlan> GetValue(GetOnuIgmpVlanProvisioningResponseBase parent)
		{
			return parent.Vlans;
		}

		/// <summary>
		/// The parent's setter throws on null, and also throws when the new list's MinimumEntries
		/// or MaximumEntries differ from the current list's.
		/// </summary>
		public override void SetValue(GetOnuIgmpVlanProvisioningResponseBase parent, BoundedList<OnuOneIgmpVlan> value)
		{
			parent.Vlans = value;
		}
	}
}
