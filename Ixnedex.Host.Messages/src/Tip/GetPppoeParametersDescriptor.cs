/*
 * Describes message 510 (Get PPPoE Parameters) to the message framework. The constructor registers
 * the request and response types, the message ID, names and the PPPoE category. The converter
 * properties map a get request to a SetPppoeParametersResponse and a get response to a
 * SetPppoeParametersRequest, both tagged with ID 511, by delegating to conversion methods on the
 * message classes. The nested field descriptors each read and write one property on
 * GetPppoeParametersResponseBase. Both field lists return the same seven response fields and no
 * request field.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// MessageDescriptor for GetPppoeParametersRequest and GetPppoeParametersResponse
	/// </summary>
	internal class GetPppoeParametersDescriptor : MessageDescriptor
	{
		/// <summary>
		/// The ID 510 passed here is the same value that GetPppoeParametersRequest and
		/// GetPppoeParametersResponse return from IMessagePart.MessageID.
		/// </summary>
		public GetPppoeParametersDescriptor()
			: base(typeof(GetPppoeParametersRequest), typeof(GetPppoeParametersResponse),
			510, "GetPppoeParameters", "Get PPPoE Parameters", "OLT PPPoE Parameters", Categories.Pppoe)
		{
		}
		/// <summary>
		/// Returns a new array on each read, holding one converter that turns a get request into a
		/// set response under ID 511 through ToSetResponse below.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<GetPppoeParametersRequest, SetPppoeParametersResponse>("Set PPPoE Parameters Response", 511, new MessagePartConverter<GetPppoeParametersRequest, SetPppoeParametersResponse>(ToSetResponse))
				};
			}
		}
		/// <summary>
		/// Holds one converter that turns a get response into a SetPppoeParametersRequest under ID
		/// 511, so the values read from the OLT end up in a set request.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<GetPppoeParametersResponse, SetPppoeParametersRequest>("Set PPPoE Parameters Request", 511, new MessagePartConverter<GetPppoeParametersResponse, SetPppoeParametersRequest>(ToSetRequest))
				};
			}
		}
		/// <summary>
		/// Delegates to GetPppoeParametersRequest.ToSetResponse, which returns a new, empty
		/// SetPppoeParametersResponse because the get request holds no values to carry over.
		/// </summary>
		private static SetPppoeParametersResponse ToSetResponse(GetPppoeParametersRequest source)
		{
			return source.ToSetResponse();
		}
		/// <summary>
		/// Delegates to GetPppoeParametersResponse.ToSetRequest, which copies all seven parameter
		/// values into the new set request.
		/// </summary>
		private static SetPppoeParametersRequest ToSetRequest(GetPppoeParametersResponse source)
		{
			return source.ToSetRequest();
		}
		/// <summary>
		/// Builds new descriptor instances on every call. The list is identical to
		/// GetResponseFields, so a new response field must be added to both lists.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new GetPppoeParameters_Response_ModeFieldDescriptor(),
				new GetPppoeParameters_Response_MaxLearnedMacsFieldDescriptor(),
				new GetPppoeParameters_Response_MaxSessionsPerClientFieldDescriptor(),
				new GetPppoeParameters_Response_TimerIntervalFieldDescriptor(),
				new GetPppoeParameters_Response_ServerRespTimeoutFieldDescriptor(),
				new GetPppoeParameters_Response_SessionTimeoutFieldDescriptor(),
				new GetPppoeParameters_Response_PppoePlusTagTypeFieldDescriptor()
			};
		}
		/// <summary>
		/// Lists the same seven descriptors as GetAllFields, in the same order.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new GetPppoeParameters_Response_ModeFieldDescriptor(),
				new GetPppoeParameters_Response_MaxLearnedMacsFieldDescriptor(),
				new GetPppoeParameters_Response_MaxSessionsPerClientFieldDescriptor(),
				new GetPppoeParameters_Response_TimerIntervalFieldDescriptor(),
				new GetPppoeParameters_Response_ServerRespTimeoutFieldDescriptor(),
				new GetPppoeParameters_Response_SessionTimeoutFieldDescriptor(),
				new GetPppoeParameters_Response_PppoePlusTagTypeFieldDescriptor()
			};
		}
	}
	// Fields for GetPppoeParameters.Response
	internal class GetPppoeParameters_Response_ModeFieldDescriptor : FieldDescriptor<OltPppoeMode, GetPppoeParametersResponseBase>
	{
		/// <summary>
		/// The value is typed as OltPppoeMode. The description string states that 0 means all
		/// features are disabled.
		/// </summary>
		public GetPppoeParameters_Response_ModeFieldDescriptor()
			: base("Mode", "Mode", "PPPoE mode bits (0 = all features disabled)")
		{
		}
		public override OltPppoeMode GetValue(GetPppoeParametersResponseBase parent)
		{
			return parent.Mode;
		}
		public override void SetValue(GetPppoeParametersResponseBase parent, OltPppoeMode value)
		{
			parent.Mode = value;
		}
	}
	/// <summary>
	/// Exposes MaxLearnedMacs as a ushort, so its range is 0 to 65535.
	/// </summary>
	internal class GetPppoeParameters_Response_MaxLearnedMacsFieldDescriptor : FieldDescriptor<ushort, GetPppoeParametersResponseBase>
	{
		public GetPppoeParameters_Response_MaxLearnedMacsFieldDescriptor()
			: base("MaxLearnedMacs", "Max Learned Macs", "Maximum number of learned PPPoE client MAC addresses")
		{
		}
		public override ushort GetValue(GetPppoeParametersResponseBase parent)
		{
			return parent.MaxLearnedMacs;
		}
		public override void SetValue(GetPppoeParametersResponseBase parent, ushort value)
		{
			parent.MaxLearnedMacs = value;
		}
	}
	/// <summary>
	/// Exposes MaxSessionsPerClient as a ushort.
	/// </summary>
	internal class GetPppoeParameters_Response_MaxSessionsPerClientFieldDescriptor : FieldDescriptor<ushort, GetPppoeParametersResponseBase>
	{
		public GetPppoeParameters_Response_MaxSessionsPerClientFieldDescriptor()
			: base("MaxSessionsPerClient", "Max Sessions Per Client", "Maximum number of PPPoE sessions per client")
		{
		}
		public override ushort GetValue(GetPppoeParametersResponseBase parent)
		{
			return parent.MaxSessionsPerClient;
		}
		public override void SetValue(GetPppoeParametersResponseBase parent, ushort value)
		{
			parent.MaxSessionsPerClient = value;
		}
	}
	/// <summary>
	/// Exposes TimerInterval as a byte, so its range is 0 to 255.
	/// </summary>
	internal class GetPppoeParameters_Response_TimerIntervalFieldDescriptor : FieldDescriptor<byte, GetPppoeParametersResponseBase>
	{
		public GetPppoeParameters_Response_TimerIntervalFieldDescriptor()
			: base("TimerInterval", "Timer Interval", "PPPoE timer interval")
		{
		}
		public override byte GetValue(GetPppoeParametersResponseBase parent)
		{
			return parent.TimerInterval;
		}
		public override void SetValue(GetPppoeParametersResponseBase parent, byte value)
		{
			parent.TimerInterval = value;
		}
	}
	/// <summary>
	/// Exposes ServerRespTimeout as a byte, so it has the same 0 to 255 range as TimerInterval.
	/// </summary>
	internal class GetPppoeParameters_Response_ServerRespTimeoutFieldDescriptor : FieldDescriptor<byte, GetPppoeParametersResponseBase>
	{
		public GetPppoeParameters_Response_ServerRespTimeoutFieldDescriptor()
			: base("ServerRespTimeout", "Server Resp Timeout", "PPPoE server response timeout")
		{
		}
		public override byte GetValue(GetPppoeParametersResponseBase parent)
		{
			return parent.ServerRespTimeout;
		}
		public override void SetValue(GetPppoeParametersResponseBase parent, byte value)
		{
			parent.ServerRespTimeout = value;
		}
	}
	/// <summary>
	/// Exposes SessionTimeout as a uint. Per its description, 0 means no timeout.
	/// </summary>
	internal class GetPppoeParameters_Response_SessionTimeoutFieldDescriptor : FieldDescriptor<uint, GetPppoeParametersResponseBase>
	{
		public GetPppoeParameters_Response_SessionTimeoutFieldDescriptor()
			: base("SessionTimeout", "Session Timeout", "PPPoE session timeout (0 = no timeout)")
		{
		}
		public override uint GetValue(GetPppoeParametersResponseBase parent)
		{
			return parent.SessionTimeout;
		}
		public override void SetValue(GetPppoeParametersResponseBase parent, uint value)
		{
			parent.SessionTimeout = value;
		}
	}
	/// <summary>
	/// Exposes PppoePlusTagType as a ushort.
	/// </summary>
	internal class GetPppoeParameters_Response_PppoePlusTagTypeFieldDescriptor : FieldDescriptor<ushort, GetPppoeParametersResponseBase>
	{
		public GetPppoeParameters_Response_PppoePlusTagTypeFieldDescriptor()
			: base("PppoePlusTagType", "Pppoe Plus Tag Type", "PPPoE+ TAG type")
		{
		}
		public override ushort GetValue(GetPppoeParametersResponseBase parent)
		{
			return parent.PppoePlusTagType;
		}
		public override void SetValue(GetPppoeParametersResponseBase parent, ushort value)
		{
			parent.PppoePlusTagType = value;
		}
	}
}
