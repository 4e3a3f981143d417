/*
 * Describes the GetIgmpVlanProvisioning message to the message framework: its request and response
 * types, message ID, names and Igmp category, and the fields it exposes. Only all-fields and
 * response-fields lists are given, and both hold the same five response fields: the
 * first-come-first-serve pool size, its alarm set and clear thresholds, a read-only VLAN count and
 * the VLAN list. Each field descriptor reads and writes one property of the response base.
 * Converters turn a Get request into a Set response and a Get response into a Set request by
 * calling the message classes, so provisioning that was read can be written back.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    class GetIgmpVlanProvisioningDescriptor : MessageDescriptor
    {
		/// <summary>
		/// Hands the request type, the response type, the message ID, the names and the Igmp
		/// category to the base class.
		/// </summary>
		public GetIgmpVlanProvisioningDescriptor()
            : base(typeof(GetIgmpVlanProvisioningRequest), typeof(GetIgmpVlanProvisioningResponse), (ushort)ExtendedMessageID.GetIgmpVlanProvisioning,
			"GetIgmpVlanProvisioning", "Get IGMP VLAN Provisioning ", "IGMP VLAN provisioning", Categories.Igmp)
		{
        }

        #region RequestConverters
        /// <summary>
        /// Builds a new converter on each call; the converted message is tagged with the Set
        /// message ID, not the Get one.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters { get {
            return new IMessageConverter[] { 
                new MessageConverter<GetIgmpVlanProvisioningRequest, SetIgmpVlanProvisioningResponse>("Set IGMP VLAN Provisioning  Response", (ushort)ExtendedMessageID.SetIgmpVlanProvisioning, ToSetResponse)
            };
        } }

        private static SetIgmpVlanProvisioningResponse ToSetResponse(GetIgmpVlanProvisioningRequest source)
        {
            return source.ToSetResponse();
        }
        #endregion

        #region ResponseConverters
        /// <summary>
        /// ToSetRequest copies the three UInt32 values and clones Vlans, so the Set request owns
        /// its own list.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters { get {
            return new IMessageConverter[] { 
                new MessageConverter<GetIgmpVlanProvisioningResponse, SetIgmpVlanProvisioningRequest>("Set IGMP VLAN Provisioning  Request", (ushort)ExtendedMessageID.SetIgmpVlanProvisioning, ToSetRequest)
            };
        } }

        private static SetIgmpVlanProvisioningRequest ToSetRequest(GetIgmpVlanProvisioningResponse source)
        {
            return source.ToSetRequest();
        }
        #endregion

        /// <summary>
        /// The order matches the order in which IgmpVlanProvisioningUtil packs these values: the
        /// pool size, the alarm set value, the alarm clear value, the count and then the VLANs.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
			return new IFieldDescriptor[]
			{
				new GetIgmpVlanProvisioning_Response_FcfsPoolSizeKbpsFieldDescriptor(),
				new GetIgmpVlanProvisioning_Response_FcfsAlarmSetFieldDescriptor(),
				new GetIgmpVlanProvisioning_Response_FcfsAlarmClearFieldDescriptor(),
				new GetIgmpVlanProvisioning_Response_VlansCountFieldDescriptor(),
				new GetIgmpVlanProvisioning_Response_VlansFieldDescriptor(),
			};
        }

        /// <summary>
        /// No request or ID fields are listed here, so this list is the same as the all-fields
        /// list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
			return new IFieldDescriptor[]
			{
				new GetIgmpVlanProvisioning_Response_FcfsPoolSizeKbpsFieldDescriptor(),
				new GetIgmpVlanProvisioning_Response_FcfsAlarmSetFieldDescriptor(),
				new GetIgmpVlanProvisioning_Response_FcfsAlarmClearFieldDescriptor(),
				new GetIgmpVlanProvisioning_Response_VlansCountFieldDescriptor(),
				new GetIgmpVlanProvisioning_Response_VlansFieldDescriptor(),
			};
        }
    }

	/// <summary>
	/// Reads and writes the pool size as an unsigned 32-bit value in kbps on the response base.
	/// </summary>
	class GetIgmpVlanProvisioning_Response_FcfsPoolSizeKbpsFieldDescriptor : FieldDescriptor<UInt32, GetIgmpVlanProvisioningResponseBase>
	{
		public GetIgmpVlanProvisioning_Response_FcfsPoolSizeKbpsFieldDescriptor()
            : base("FcfsPoolSizeKbps", "Fcfs Pool Size Kbps", "Size of first come first serve bandwidth pool that all VLANs can use")
		{
		}

		public override UInt32 GetValue(GetIgmpVlanProvisioningResponseBase parent)
		{
			return parent.FcfsPoolSizeKbps;
		}

		public override void SetValue(GetIgmpVlanProvisioningResponseBase parent, UInt32 value)
		{
			parent.FcfsPoolSizeKbps = value;
		}
	}
	
	/// <summary>
	/// This threshold and FcfsAlarmClear are separate values, and nothing here checks how they
	/// relate to each other or to the pool size.
	/// </summary>
	class GetIgmpVlanProvisioning_Response_FcfsAlarmSetFieldDescriptor : FieldDescriptor<UInt32, GetIgmpVlanProvisioningResponseBase>
	{
		public GetIgmpVlanProvisioning_Response_FcfsAlarmSetFieldDescriptor()
            : base("FcfsAlarmSet", "Fcfs Alarm Set", "If the amount of bandwidth used by the FCFS pool exceeds this value set an alarm")
		{
		}

		public override UInt32 GetValue(GetIgmpVlanProvisioningResponseBase parent)
		{
			return parent.FcfsAlarmSet;
		}

		public override void SetValue(GetIgmpVlanProvisioningResponseBase parent, UInt32 value)
		{
			parent.FcfsAlarmSet = value;
		}
	}
	
	class GetIgmpVlanProvisioning_Response_FcfsAlarmClearFieldDescriptor : FieldDescriptor<UInt32, GetIgmpVlanProvisioningResponseBase>
	{
		public GetIgmpVlanProvisioning_Response_FcfsAlarmClearFieldDescriptor()
            : base("FcfsAlarmClear", "Fcfs Alarm Clear", "If the amount of bandwidth used by this FCFS pool falls below this level clear the alarm")
		{
		}

		public override UInt32 GetValue(GetIgmpVlanProvisioningResponseBase parent)
		{
			return parent.FcfsAlarmClear;
		}

		public override void SetValue(GetIgmpVlanProvisioningResponseBase parent, UInt32 value)
		{
			parent.FcfsAlarmClear = value;
		}
	}
	
	/// <summary>
	/// The count is derived from the Vlans list, so it cannot be set directly and no SetValue is
	/// given; it is a byte, which matches the one-byte count prefix.
	/// </summary>
	class GetIgmpVlanProvisioning_Response_VlansCountFieldDescriptor : FieldDescriptor<Byte, GetIgmpVlanProvisioningResponseBase>
	{
		public override bool CanSetValue { get { return false; } }

		public GetIgmpVlanProvisioning_Response_VlansCountFieldDescriptor()
            : base("VlansCount", "Vlans Count", "Number of elements in Vlans")
		{
		}

		public override Byte GetValue(GetIgmpVlanProvisioningResponseBase parent)
		{
			return parent.VlansCount;
		}
	}

	class GetIgmpVlanProvisioning_Response_VlansFieldDescriptor : FieldDescriptor<BoundedList<OltIgmpVlan>, GetIgmpVlanProvisioningResponseBase>
	{
		public GetIgmpVlanProvisioning_Response_VlansFieldDescriptor()
            : base("Vlans", "Vlans", "1-8 individual IGMP VLANs")
		{
		}

		public override IListFieldInfo GetListInfo()
		{
			// Links the Vlans list to the VlansCount descriptor, so the framework can get the
			// element count from it.
			return new ListFieldInfo<OltIgmpVlan>(null, null, new GetIgmpVlanProvisioning_Response_VlansCountFieldDescriptor() );
		}

		public override BoundedList<OltIgmpVlan> GetValue(GetIgmpVlanProvisioningResponseBase parent)
		{
			return parent.Vlans;
		}

		/// <summary>
		/// Replaces the whole list on the response base; any bounds checks are left to that class's
		/// property setter.
		/// </summary>
		public override void SetValue(GetIgmpVlanProvisioningResponseBase parent, BoundedList<OltIgmpVlan> value)
		{
			parent.Vlans = value;
		}
	}
}
