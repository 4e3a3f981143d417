/*
 * Registers message 166 with the message framework by tying GetLayer3DhcpParametersRequest and
 * GetLayer3DhcpParametersResponse to that id, a name, a display name, a description and the Layer3
 * category. It also supplies two converters: one turns a Get request into an empty Set response,
 * and the other turns a Get response into a Set request that carries the same nine values, so a
 * read result can be sent back as a write. The other classes in the file are field descriptors,
 * one per response property, and each reads and writes that property on
 * GetLayer3DhcpParametersResponseBase. The descriptor hands out new instances of them as its field
 * lists.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	internal class GetLayer3DhcpParametersDescriptor : MessageDescriptor
	{
		/// <summary>
		/// The id 166 passed here is the same value that both GetLayer3DhcpParametersRequest and
		/// GetLayer3DhcpParametersResponse return from IMessagePart.MessageID.
		/// </summary>
		public GetLayer3DhcpParametersDescriptor() : base(
			typeof(GetLayer3DhcpParametersRequest), typeof(GetLayer3DhcpParametersResponse),
			(UInt16)166, "GetLayer3DhcpParameters", "Get Layer 3 DHCP Parameters",
			"OLT L3/DHCP parameters", Categories.Layer3)
		{
		}

		/// <summary>
		/// Converters used to convert a GetLayer3DhcpParameters request into another message
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// Each read of the property builds a new array holding one converter, which
				// targets the SetLayer3DhcpParametersResponse id and delegates to ToSetResponse
				// below.
				return new IMessageConverter[] {
					new MessageConverter<GetLayer3DhcpParametersRequest, SetLayer3DhcpParametersResponse>("Set Layer 3 DHCP Parameters Response", Tip.MessageID.SetLayer3DhcpParametersResponse, ToSetResponse),
				};
			}
		}

		/// <summary>
		/// Converters used to convert a GetLayer3DhcpParameters response into another message
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// Each read builds a new array with one converter, which targets the
				// SetLayer3DhcpParametersRequest id and delegates to ToSetRequest below.
				return new IMessageConverter[] {
					new MessageConverter<GetLayer3DhcpParametersResponse, SetLayer3DhcpParametersRequest>("Set Layer 3 DHCP Parameters Request", Tip.MessageID.SetLayer3DhcpParametersRequest, ToSetRequest),
				};
			}
		}

		/// <summary>
		/// Forwards to the request's own ToSetResponse, which returns a new
		/// SetLayer3DhcpParametersResponse with no values taken from the request.
		/// </summary>
		private static SetLayer3DhcpParametersResponse ToSetResponse(GetLayer3DhcpParametersRequest source)
		{
			return source.ToSetResponse();
		}

		/// <summary>
		/// Forwards to the response's ToSetRequest, which copies all nine fields into a new
		/// SetLayer3DhcpParametersRequest and clones RelayAgentSa rather than assigning it.
		/// </summary>
		private static SetLayer3DhcpParametersRequest ToSetRequest(GetLayer3DhcpParametersResponse source)
		{
			return source.ToSetRequest();
		}

		/// <summary>
		/// Returns a collection of all the descriptors for fields used in either the request or response of this message
		/// </summary>
		/// <returns>A collection of all the descriptors for fields used in either the request or response of this message</returns>
		/// <remarks>
		/// The collection includes descriptors for all the properties in the request AND the response, but not the 
		/// ResponseStatus.  The deriving class must provide these descriptors through an override of this method.
		/// </remarks>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// Only response-field descriptors are listed, so this returns the same nine
			// descriptors, in the same order, as GetResponseFields. The order matches the order in
			// which Layer3DhcpParametersUtil packs these values: Mode, MaxLearnedIps,
			// TimerInterval, RespTimerTicks, ArpRetryTicks, RelayAgentSa, MaxLeaseTime,
			// ExtOptions, Reserved.
			return new IFieldDescriptor[] {
				new GetLayer3DhcpParameters_Response_ModeFieldDescriptor(),
				new GetLayer3DhcpParameters_Response_MaxLearnedIpsFieldDescriptor(),
				new GetLayer3DhcpParameters_Response_TimerIntervalFieldDescriptor(),
				new GetLayer3DhcpParameters_Response_RespTimerTicksFieldDescriptor(),
				new GetLayer3DhcpParameters_Response_ArpRetryTicksFieldDescriptor(),
				new GetLayer3DhcpParameters_Response_RelayAgentSaFieldDescriptor(),
				new GetLayer3DhcpParameters_Response_MaxLeaseTimeFieldDescriptor(),
				new GetLayer3DhcpParameters_Response_ExtOptionsFieldDescriptor(),
				new GetLayer3DhcpParameters_Response_ReservedFieldDescriptor(),
			};
		}

		/// <summary>
		/// Returns a collection of all the descriptors for fields used in the response of this message
		/// </summary>
		/// <returns>A collection of all the descriptors for fields used in the response of this message</returns>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			// New descriptor instances are created on every call, so the returned sequence is
			// never shared between callers.
			return new IFieldDescriptor[] {
				new GetLayer3DhcpParameters_Response_ModeFieldDescriptor(),
				new GetLayer3DhcpParameters_Response_MaxLearnedIpsFieldDescriptor(),
				new GetLayer3DhcpParameters_Response_TimerIntervalFieldDescriptor(),
				new GetLayer3DhcpParameters_Response_RespTimerTicksFieldDescriptor(),
				new GetLayer3DhcpParameters_Response_ArpRetryTicksFieldDescriptor(),
				new GetLayer3DhcpParameters_Response_RelayAgentSaFieldDescriptor(),
				new GetLayer3DhcpParameters_Response_MaxLeaseTimeFieldDescriptor(),
				new GetLayer3DhcpParameters_Response_ExtOptionsFieldDescriptor(),
				new GetLayer3DhcpParameters_Response_ReservedFieldDescriptor(),
			};
		}
	}

	/// <summary>
	/// Mode is typed as the OltL3Mode enum, so GetValue and SetValue pass the enum through
	/// unchanged, with no numeric conversion.
	/// </summary>
	internal class GetLayer3DhcpParameters_Response_ModeFieldDescriptor : FieldDescriptor<Tip.Structures.OltL3Mode, GetLayer3DhcpParametersResponseBase>
	{
		public GetLayer3DhcpParameters_Response_ModeFieldDescriptor() : base(
			"Mode", "Mode", "Layer 3 mode bits"
		) {}

        public override Tip.Structures.OltL3Mode GetValue(GetLayer3DhcpParametersResponseBase parent) { return parent.Mode; }
        public override void SetValue(GetLayer3DhcpParametersResponseBase parent, Tip.Structures.OltL3Mode value) { parent.Mode = value; }
	}

	/// <summary>
	/// This value and the other UInt16 fields range from 0 to 65535.
	/// </summary>
	internal class GetLayer3DhcpParameters_Response_MaxLearnedIpsFieldDescriptor : FieldDescriptor<UInt16, GetLayer3DhcpParametersResponseBase>
	{
		public GetLayer3DhcpParameters_Response_MaxLearnedIpsFieldDescriptor() : base(
			"MaxLearnedIps", "Max Learned Ips", "Maxmimum number of learned IP addresses"
		) {}

        public override UInt16 GetValue(GetLayer3DhcpParametersResponseBase parent) { return parent.MaxLearnedIps; }
        public override void SetValue(GetLayer3DhcpParametersResponseBase parent, UInt16 value) { parent.MaxLearnedIps = value; }
	}

	/// <summary>
	/// By its description, this value is in seconds and is the unit that RespTimerTicks counts in.
	/// </summary>
	internal class GetLayer3DhcpParameters_Response_TimerIntervalFieldDescriptor : FieldDescriptor<UInt16, GetLayer3DhcpParametersResponseBase>
	{
		public GetLayer3DhcpParameters_Response_TimerIntervalFieldDescriptor() : base(
			"TimerInterval", "Timer Interval", "DHCP timer interval (in seconds)"
		) {}

        public override UInt16 GetValue(GetLayer3DhcpParametersResponseBase parent) { return parent.TimerInterval; }
        public override void SetValue(GetLayer3DhcpParametersResponseBase parent, UInt16 value) { parent.TimerInterval = value; }
	}

	/// <summary>
	/// By these descriptions, the value is a count of timer intervals. For example, a TimerInterval
	/// of 5 and RespTimerTicks of 3 make 15 seconds.
	/// </summary>
	internal class GetLayer3DhcpParameters_Response_RespTimerTicksFieldDescriptor : FieldDescriptor<UInt16, GetLayer3DhcpParametersResponseBase>
	{
		public GetLayer3DhcpParameters_Response_RespTimerTicksFieldDescriptor() : base(
			"RespTimerTicks", "Resp Timer Ticks", "DHCP response timer ticks (in DHCP timer intervals)"
		) {}

        public override UInt16 GetValue(GetLayer3DhcpParametersResponseBase parent) { return parent.RespTimerTicks; }
        public override void SetValue(GetLayer3DhcpParametersResponseBase parent, UInt16 value) { parent.RespTimerTicks = value; }
	}

	internal class GetLayer3DhcpParameters_Response_ArpRetryTicksFieldDescriptor : FieldDescriptor<UInt16, GetLayer3DhcpParametersResponseBase>
	{
		public GetLayer3DhcpParameters_Response_ArpRetryTicksFieldDescriptor() : base(
			"ArpRetryTicks", "Arp Retry Ticks", "ARP retry ticks (for static IP ARPs sent to client)"
		) {}

        public override UInt16 GetValue(GetLayer3DhcpParametersResponseBase parent) { return parent.ArpRetryTicks; }
        public override void SetValue(GetLayer3DhcpParametersResponseBase parent, UInt16 value) { parent.ArpRetryTicks = value; }
	}

	/// <summary>
	/// This is the only field whose type is a Utilities.IpAddress rather than a number or an enum.
	/// </summary>
	internal class GetLayer3DhcpParameters_Response_RelayAgentSaFieldDescriptor : FieldDescriptor<Utilities.IpAddress, GetLayer3DhcpParametersResponseBase>
	{
		public GetLayer3DhcpParameters_Response_RelayAgentSaFieldDescriptor() : base(
			"RelayAgentSa", "Relay Agent Sa", "DHCP relay agent source address"
		) {}

        public override Utilities.IpAddress GetValue(GetLayer3DhcpParametersResponseBase parent) { return parent.RelayAgentSa; }
        public override void SetValue(GetLayer3DhcpParametersResponseBase parent, Utilities.IpAddress value) { parent.RelayAgentSa = value; }
	}

	/// <summary>
	/// MaxLeaseTime is the only 32-bit field. Every other numeric field here is a UInt16.
	/// </summary>
	internal class GetLayer3DhcpParameters_Response_MaxLeaseTimeFieldDescriptor : FieldDescriptor<UInt32, GetLayer3DhcpParametersResponseBase>
	{
		public GetLayer3DhcpParameters_Response_MaxLeaseTimeFieldDescriptor() : base(
			"MaxLeaseTime", "Max Lease Time", "Maximum DHCP lease time"
		) {}

        public override UInt32 GetValue(GetLayer3DhcpParametersResponseBase parent) { return parent.MaxLeaseTime; }
        public override void SetValue(GetLayer3DhcpParametersResponseBase parent, UInt32 value) { parent.MaxLeaseTime = value; }
	}

	/// <summary>
	/// ExtOptions is an enum, and Layer3DhcpParametersUtil writes it to the wire as a UInt16.
	/// </summary>
	internal class GetLayer3DhcpParameters_Response_ExtOptionsFieldDescriptor : FieldDescriptor<Tip.Structures.OltL3ExtendedOptions, GetLayer3DhcpParametersResponseBase>
	{
		public GetLayer3DhcpParameters_Response_ExtOptionsFieldDescriptor() : base(
			"ExtOptions", "Ext Options", "Extended options"
		) {}

        public override Tip.Structures.OltL3ExtendedOptions GetValue(GetLayer3DhcpParametersResponseBase parent) { return parent.ExtOptions; }
        public override void SetValue(GetLayer3DhcpParametersResponseBase parent, Tip.Structures.OltL3ExtendedOptions value) { parent.ExtOptions = value; }
	}

	/// <summary>
	/// Reserved is still exposed, copied by Clone and ToSetRequest, and packed like the other
	/// fields, so its value survives a read-then-write round trip.
	/// </summary>
	internal class GetLayer3DhcpParameters_Response_ReservedFieldDescriptor : FieldDescriptor<UInt16, GetLayer3DhcpParametersResponseBase>
	{
		public GetLayer3DhcpParameters_Response_ReservedFieldDescriptor() : base(
			"Reserved", "Reserved", "Reserved -- do not use"
		) {}

        public override UInt16 GetValue(GetLayer3DhcpParametersResponseBase parent) { return parent.Reserved; }
        public override void SetValue(GetLayer3DhcpParametersResponseBase parent, UInt16 value) { parent.Reserved = value; }
	}
}
