/*
 * Describes message 305, the exchange that reads the status of one ONU Ethernet port, as field
 * descriptors that a generic message framework can walk. The descriptor class names the request
 * and response types and groups the field descriptors into ID, request, response and full lists.
 * Each field descriptor class reads one property of the request or response object, and writes it
 * where that is allowed. The TargetPort descriptor is the only one that serves both types, because
 * the port is sent out as the ID and echoed back. The abilities count descriptor is read-only and
 * is tied to the Abilities list through GetListInfo.
 */
using System;
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
	internal class GetTelbezoOnuEthPortStatusDescriptor : MessageDescriptor
	{
		/// <summary>
		/// No converters are supplied in either direction, so both properties return an empty
		/// array, built fresh on each read.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[0];
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[0];
			}
		}

		/// <summary>
		/// The ID 305 must match IMessagePart.MessageID in GetTelbezoOnuEthPortStatusRequest and
		/// GetTelbezoOnuEthPortStatusResponse, which both return 305. The display strings and the
		/// category are passed through to the base.
		/// </summary>
		public GetTelbezoOnuEthPortStatusDescriptor()
			: base(typeof(GetTelbezoOnuEthPortStatusRequest), typeof(GetTelbezoOnuEthPortStatusResponse), 305, "GetTelbezoOnuEthPortStatus", "Get Telbezo ONU Eth Port Status", "Get the status of an ONU ethernet port", MessageDescriptor.Categories.Telbezo) { }

		/// <summary>
		/// Lists the same nine descriptors, in the same order, as GetResponseFields, since every
		/// request field also appears in the response. Each call builds new descriptor instances.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new GetTelbezoOnuEthPortStatus_IDField_TargetPortFieldDescriptor(),
				new GetTelbezoOnuEthPortStatus_Response_LinkedFieldDescriptor(),
				new GetTelbezoOnuEthPortStatus_Response_FlowControlEnabledFieldDescriptor(),
				new GetTelbezoOnuEthPortStatus_Response_PhyEnabledFieldDescriptor(),
				new GetTelbezoOnuEthPortStatus_Response_AutoNegoEnabledFieldDescriptor(),
				new GetTelbezoOnuEthPortStatus_Response_AbilitiesCountFieldDescriptor(),
				new GetTelbezoOnuEthPortStatus_Response_AbilitiesFieldDescriptor(),
				new GetTelbezoOnuEthPortStatus_Response_AdvertisedCountFieldDescriptor(),
				new GetTelbezoOnuEthPortStatus_Response_AdvertisedFieldDescriptor()
			};
		}

		/// <summary>
		/// TargetPort alone identifies the exchange, and SendResult compares it between request and
		/// response.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new GetTelbezoOnuEthPortStatus_IDField_TargetPortFieldDescriptor()
			};
		}

		/// <summary>
		/// The request carries only the port, so its field list is the same as the ID list.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new GetTelbezoOnuEthPortStatus_IDField_TargetPortFieldDescriptor()
			};
		}

		/// <summary>
		/// The order follows the response's Pack order: port, four flags, then each count followed
		/// by its list.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new GetTelbezoOnuEthPortStatus_IDField_TargetPortFieldDescriptor(),
				new GetTelbezoOnuEthPortStatus_Response_LinkedFieldDescriptor(),
				new GetTelbezoOnuEthPortStatus_Response_FlowControlEnabledFieldDescriptor(),
				new GetTelbezoOnuEthPortStatus_Response_PhyEnabledFieldDescriptor(),
				new GetTelbezoOnuEthPortStatus_Response_AutoNegoEnabledFieldDescriptor(),
				new GetTelbezoOnuEthPortStatus_Response_AbilitiesCountFieldDescriptor(),
				new GetTelbezoOnuEthPortStatus_Response_AbilitiesFieldDescriptor(),
				new GetTelbezoOnuEthPortStatus_Response_AdvertisedCountFieldDescriptor(),
				new GetTelbezoOnuEthPortStatus_Response_AdvertisedFieldDescriptor()
			};
		}
	}
	/// <summary>
	/// Generic over both the request and the response, so one descriptor reads and writes
	/// TargetPort on either side. Each overload forwards to that type's property, whose setter
	/// rejects null.
	/// </summary>
	internal class GetTelbezoOnuEthPortStatus_IDField_TargetPortFieldDescriptor : FieldDescriptor<TelbezoOnuPortLabel, GetTelbezoOnuEthPortStatusRequest, GetTelbezoOnuEthPortStatusResponse>
	{
		public GetTelbezoOnuEthPortStatus_IDField_TargetPortFieldDescriptor()
			: base("TargetPort", "Target Port", "Target ONU port") { }

		public override TelbezoOnuPortLabel GetValue(GetTelbezoOnuEthPortStatusRequest parent)
		{
			return parent.TargetPort;
		}

		public override void SetValue(GetTelbezoOnuEthPortStatusRequest parent, TelbezoOnuPortLabel value)
		{
			parent.TargetPort = value;
		}

		public override TelbezoOnuPortLabel GetValue(GetTelbezoOnuEthPortStatusResponse parent)
		{
			return parent.TargetPort;
		}

		public override void SetValue(GetTelbezoOnuEthPortStatusResponse parent, TelbezoOnuPortLabel value)
		{
			parent.TargetPort = value;
		}
	}
	/// <summary>
	/// Each Boolean descriptor from here through AutoNegoEnabled maps one response flag to its
	/// property. Setting the same value again raises no PropertyChanged, because the property
	/// setter returns early.
	/// </summary>
	internal class GetTelbezoOnuEthPortStatus_Response_LinkedFieldDescriptor : FieldDescriptor<Boolean, GetTelbezoOnuEthPortStatusResponse>
	{
		public GetTelbezoOnuEthPortStatus_Response_LinkedFieldDescriptor()
			: base("Linked", "Linked", "Link UP or DOWN (true implies UP)") { }

		public override Boolean GetValue(GetTelbezoOnuEthPortStatusResponse parent)
		{
			return parent.Linked;
		}

		public override void SetValue(GetTelbezoOnuEthPortStatusResponse parent, Boolean value)
		{
			parent.Linked = value;
		}
	}
	internal class GetTelbezoOnuEthPortStatus_Response_FlowControlEnabledFieldDescriptor : FieldDescriptor<Boolean, GetTelbezoOnuEthPortStatusResponse>
	{
		public GetTelbezoOnuEthPortStatus_Response_FlowControlEnabledFieldDescriptor()
			: base("FlowControlEnabled", "Flow Control Enabled", "Flow control enabled") { }

		public override Boolean GetValue(GetTelbezoOnuEthPortStatusResponse parent)
		{
			return parent.FlowControlEnabled;
		}

		public override void SetValue(GetTelbezoOnuEthPortStatusResponse parent, Boolean value)
		{
			parent.FlowControlEnabled = value;
		}
	}
	internal class GetTelbezoOnuEthPortStatus_Response_PhyEnabledFieldDescriptor : FieldDescriptor<Boolean, GetTelbezoOnuEthPortStatusResponse>
	{
		public GetTelbezoOnuEthPortStatus_Response_PhyEnabledFieldDescriptor()
			: base("PhyEnabled", "Phy Enabled", "PHY enabled") { }

		public override Boolean GetValue(GetTelbezoOnuEthPortStatusResponse parent)
		{
			return parent.PhyEnabled;
		}

		public override void SetValue(GetTelbezoOnuEthPortStatusResponse parent, Boolean value)
		{
			parent.PhyEnabled = value;
		}
	}
	internal class GetTelbezoOnuEthPortStatus_Response_AutoNegoEnabledFieldDescriptor : FieldDescriptor<Boolean, GetTelbezoOnuEthPortStatusResponse>
	{
		public GetTelbezoOnuEthPortStatus_Response_AutoNegoEnabledFieldDescriptor()
			: base("AutoNegoEnabled", "Auto Nego Enabled", "Auto-negotiation enabled") { }

		public override Boolean GetValue(GetTelbezoOnuEthPortStatusResponse parent)
		{
			return parent.AutoNegoEnabled;
		}

		public override void SetValue(GetTelbezoOnuEthPortStatusResponse parent, Boolean value)
		{
			parent.AutoNegoEnabled = value;
		}
	}
	/// <summary>
	/// Read-only: CanSetValue is false and there is no SetValue, because the response derives the
	/// count from Abilities.Count instead of storing it.
	/// </summary>
	internal class GetTelbezoOnuEthPortStatus_Response_AbilitiesCountFieldDescriptor : FieldDescriptor<Byte, GetTelbezoOnuEthPortStatusResponse>
	{
		public override Boolean CanSetValue
		{
			get
			{
				return false;
			}
		}

		public GetTelbezoOnuEthPortStatus_Response_AbilitiesCountFieldDescriptor()
			: base("AbilitiesCount", "Abilities Count", "Number of elements in Abilities") { }

		public override Byte GetValue(GetTelbezoOnuEthPortStatusResponse parent)
		{
			return parent.AbilitiesCount;
		}
	}
	internal class GetTelbezoOnuEthPortStatus_Response_AbilitiesFieldDescriptor : FieldDescriptor<BoundedList<TelbezoOnuAutoCaps>, GetTelbezoOnuEthPortStatusResponse>
	{
		public GetTelbezoOnuEthPortStatus_Response_AbilitiesFieldDescriptor()
			: base("Abilities", "Abilities", "Local auto-negotiation abilities") { }

		/// <summary>
		/// Links the list to the AbilitiesCount descriptor and passes 32 as the bound, the same
		/// maximum the response's constructor gives its Abilities list.
		/// </summary>
		public override IListFieldInfo GetListInfo()
		{
			return new ListFieldInfo<TelbezoOnuAutoCaps>(null, new int?(32), new GetTelbezoOnuEthPortStatus_Response_AbilitiesCountFieldDescriptor(), null);
		}

		public override BoundedList<TelbezoOnuAutoCaps> GetValue(GetTelbezoOnuEthPortStatusResponse parent)
		{
			return parent.Abilities;
		}

		/// <summary>
		/// Goes through the response setter, which refuses null and any list whose MinimumEntries
		/// or MaximumEntries differ from the current list's.
		/// </summary>
		public override void SetValue(GetTelbezoOnuEthPortStatusResponse parent, BoundedList<TelbezoOnuAutoCaps> value)
		{
			parent.Abilities = value;
		}
	}
	/// <summary>
	/// Follows the same read-only pattern as AbilitiesCount, taking its value from
	/// Advertised.Count.
	/// </summary>
	internal class GetTelbezoOnuEthPortStatus_Response_AdvertisedCountFieldDescriptor : FieldDescriptor<Byte, GetTelbezoOnuEthPortStatusResponse>
	{
		public override Boolean CanSetValue
		{
			get
			{
				return false;
			}
		}

		public GetTelbezoOnuEthPortStatus_Response_AdvertisedCountFieldDescriptor()
			: base("AdvertisedCount", "Advertised Count", "Number of elements in Advertised") { }

		public override Byte GetValue(GetTelbezoOnuEthPortStatusResponse parent)
		{
			return parent.AdvertisedCount;
		}
	}
}
