/*
 * Defines message 255, the legacy call that writes the whole PPPoE parameter set, along with the
 * empty base used by its response and the descriptor that registers them. The request reuses the
 * legacy Get response layout and carries nine fields, from Mode to Reserved, while the response
 * has no payload at all. With no ID field, SendResult does no echo check and only casts Request
 * and Response, though Send still raises any recorded error. The descriptor maps the pair to the
 * legacy Get message, ID 254, in both directions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// This request/response is legacy, used for backwards compatibility when the PC app was written.  Use the tagged messages
	/// instead in new efforts.
	/// </summary>
	public class SetPppoeParametersLegacyRequest : GetPppoeParametersLegacyResponseBase, IMessageRequest, IEquatable<SetPppoeParametersLegacyRequest>
	{
		/// <summary>
		/// The constant lets callers read the ID without an instance. The explicit interface
		/// property and the descriptor also use 255, so all of them must change together.
		/// </summary>
		public const ushort MessageID = 255;
		public SetPppoeParametersLegacyRequest() { }

		/// <summary>
		/// The argument order matches the field order used in Clone and ToGetResponse; Reserved is
		/// set like any other field.
		/// </summary>
		public SetPppoeParametersLegacyRequest(OltLegacyPppoeMode mode, UInt16 maxLearnedMacs, UInt16 minGuaranteedMacs, UInt16 maxSessionsPerClient, UInt16 timerInterval, UInt16 respTimerTicks, UInt32 sessionTimeout, UInt16 pppoePlusTagType, UInt16 reserved) : this()
		{
			Mode = mode;
			MaxLearnedMacs = maxLearnedMacs;
			MinGuaranteedMacs = minGuaranteedMacs;
			MaxSessionsPerClient = maxSessionsPerClient;
			TimerInterval = timerInterval;
			RespTimerTicks = respTimerTicks;
			SessionTimeout = sessionTimeout;
			PppoePlusTagType = pppoePlusTagType;
			Reserved = reserved;
		}

		#region Explicit IMessagePart Implementation

		UInt16 IMessagePart.MessageID
		{
			get { return 255; }
		}

		#endregion

		public new class SendResult : SendMessageResponse
		{
			/// <summary>
			/// No check is made here, since the response has no field to compare against the
			/// request.
			/// </summary>
			internal SendResult(SendMessageResponse result) : base(result) {}

			public new SetPppoeParametersLegacyRequest Request
			{
				get { return (SetPppoeParametersLegacyRequest)base.Request; }
			}

			public new SetPppoeParametersLegacyResponse Response
			{
				get { return (SetPppoeParametersLegacyResponse)base.Response; }
			}
		}

		public new SendResult TrySend(OltCommunication olt)
		{
			// The empty response receives the reply; because it has no payload, its Unpack reads
			// nothing.
			return new SendResult(olt.Send(this, new SetPppoeParametersLegacyResponse()));
		}

		public new SendResult Send(OltCommunication olt)
		{
			// ThrowErrorExceptions turns a recorded failure into an exception; the TimeSpan and
			// millisecond overloads below behave the same way.
			var ret = TrySend(olt);
			((SendRawMessageResponse)ret).ThrowErrorExceptions();
			return ret;
		}

		public new SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetPppoeParametersLegacyResponse(), timeout));
		}

		public new SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var ret = TrySend(olt, timeout);
			((SendRawMessageResponse)ret).ThrowErrorExceptions();
			return ret;
		}

		public new SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetPppoeParametersLegacyResponse(), timeoutMs));
		}

		public new SendResult Send(OltCommunication olt, int timeoutMs)
		{
			var ret = TrySend(olt, timeoutMs);
			((SendRawMessageResponse)ret).ThrowErrorExceptions();
			return ret;
		}


		#region Equality

		public bool Equals(SetPppoeParametersLegacyRequest other)
		{
			if ((object)other == null) { return false; }
			return base.Equals(other);
		}

		#endregion

		#region Pack / Unpack

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		public override Int32 GetByteLength()
		{
			var res = base.GetByteLength();
			return res;
		}
		#endregion

		#region Clone
		
		/// <summary>
		/// Copies each of the nine fields one by one, so adding a field means updating this method,
		/// ToGetResponse and the constructor together.
		/// </summary>
		public SetPppoeParametersLegacyRequest Clone()
		{
			var ret = new SetPppoeParametersLegacyRequest();
			ret.Mode = Mode;
			ret.MaxLearnedMacs = MaxLearnedMacs;
			ret.MinGuaranteedMacs = MinGuaranteedMacs;
			ret.MaxSessionsPerClient = MaxSessionsPerClient;
			ret.TimerInterval = TimerInterval;
			ret.RespTimerTicks = RespTimerTicks;
			ret.SessionTimeout = SessionTimeout;
			ret.PppoePlusTagType = PppoePlusTagType;
			ret.Reserved = Reserved;
			return ret;
		}
		Object ICloneable.Clone() { return Clone(); }

		#endregion

		#region Conversion To GetPppoeParametersLegacyResponse
		/// <summary>
		/// Returns the GetPppoeParametersLegacyResponse equivalent of the
		/// current SetPppoeParametersLegacyRequest.
		/// </summary>
		/// <returns>Returns the GetPppoeParametersLegacyResponse equivalent of the
		/// current SetPppoeParametersLegacyRequest.
		/// </returns>
		public GetPppoeParametersLegacyResponse ToGetResponse()
		{
			// A field-for-field copy into the legacy Get response, which has the same nine fields.
			var ret = new GetPppoeParametersLegacyResponse();
			ret.Mode = Mode;
			ret.MaxLearnedMacs = MaxLearnedMacs;
			ret.MinGuaranteedMacs = MinGuaranteedMacs;
			ret.MaxSessionsPerClient = MaxSessionsPerClient;
			ret.TimerInterval = TimerInterval;
			ret.RespTimerTicks = RespTimerTicks;
			ret.SessionTimeout = SessionTimeout;
			ret.PppoePlusTagType = PppoePlusTagType;
			ret.Reserved = Reserved;
			return ret;
		}
		#endregion
	}

	/// <summary>
	/// Base class for the id-only request type message GetPppoeParametersLegacy.
	/// </summary>
	public class GetPppoeParametersLegacyRequestBase : PackableNotifyBase, IEquatable<GetPppoeParametersLegacyRequestBase>
	{
		/// <summary>
		/// SetPppoeParametersLegacyResponse derives from this base, which declares no fields.
		/// </summary>
		public GetPppoeParametersLegacyRequestBase() { }

		#region Equality

		public bool Equals(GetPppoeParametersLegacyRequestBase other)
		{
			// With nothing to compare, any two non-null instances are equal, and a null argument
			// is not.
			if ((object)other == null) { return false; }
			return true;
		}

		#endregion

		#region Pack / Unpack

		/// <summary>
		/// Writes nothing, so the body is zero bytes; Unpack likewise reads nothing and
		/// GetByteLength returns 0, which keeps the three consistent.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
		}

		public override void Unpack(BinaryReader reader)
		{
		}

		public virtual Int32 GetByteLength()
		{
			var res = 0;
			return res;
		}
		#endregion
	}

	/// <summary>
	/// This request/response is legacy, used for backwards compatibility when the PC app was written.  Use the tagged messages
	/// instead in new efforts.
	/// </summary>
	public class SetPppoeParametersLegacyResponse : GetPppoeParametersLegacyRequestBase, IMessageResponse, IEquatable<SetPppoeParametersLegacyResponse>
	{
		/// <summary>
		/// Mirrors the request's constant, since both halves of message 255 share the ID.
		/// </summary>
		public const ushort MessageID = 255;
		public SetPppoeParametersLegacyResponse() { }


		#region Explicit IMessagePart Implementation

		UInt16 IMessagePart.MessageID
		{
			get { return 255; }
		}

		#endregion

		#region Equality

		/// <summary>
		/// Falls through to the base, so every non-null response equals every other.
		/// </summary>
		public bool Equals(SetPppoeParametersLegacyResponse other)
		{
			if ((object)other == null) { return false; }
			return base.Equals(other);
		}

		#endregion

		#region Pack / Unpack

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		public override Int32 GetByteLength()
		{
			var res = base.GetByteLength();
			return res;
		}
		#endregion

		#region Clone
		
		/// <summary>
		/// There is no state to copy, so a new empty instance is an exact clone.
		/// </summary>
		public SetPppoeParametersLegacyResponse Clone()
		{
			var ret = new SetPppoeParametersLegacyResponse();
			return ret;
		}
		Object ICloneable.Clone() { return Clone(); }

		#endregion

		#region Conversion To GetPppoeParametersLegacyRequest
		/// <summary>
		/// Returns the GetPppoeParametersLegacyRequest equivalent of the
		/// current SetPppoeParametersLegacyResponse.
		/// </summary>
		/// <returns>Returns the GetPppoeParametersLegacyRequest equivalent of the
		/// current SetPppoeParametersLegacyResponse.
		/// </returns>
		public GetPppoeParametersLegacyRequest ToGetRequest()
		{
			// The legacy Get request is built with nothing filled in, so a fresh instance is
			// returned as the equivalent.
			var ret = new GetPppoeParametersLegacyRequest();
			return ret;
		}
		#endregion
	}

	/// <summary>
	/// This request/response is legacy, used for backwards compatibility when the PC app was written.  Use the tagged messages
	/// instead in new efforts.
	/// </summary>
	class SetPppoeParametersLegacyDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Message ID 255 here must equal the constants and the IMessagePart.MessageID values
		/// above.
		/// </summary>
		public SetPppoeParametersLegacyDescriptor() : base(typeof(SetPppoeParametersLegacyRequest), typeof(SetPppoeParametersLegacyResponse), 255, "SetPppoeParametersLegacy", "Set PPPoE Parameters (Legacy)", "OLT PPPoE Parameters", Categories.Pppoe) { }

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			// Each read builds a new array holding one converter to the legacy Get response, ID
			// 254, through ToGetResponse below.
			get { return new IMessageConverter[] {
				new MessageConverter<SetPppoeParametersLegacyRequest, GetPppoeParametersLegacyResponse>("Get PPPoE Parameters (Legacy) Response", 254,
				             new MessagePartConverter<SetPppoeParametersLegacyRequest, GetPppoeParametersLegacyResponse>(ToGetResponse))
						}; }
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			// Maps the empty response to an empty legacy Get request, ID 254.
			get { return new IMessageConverter[] {
				new MessageConverter<SetPppoeParametersLegacyResponse, GetPppoeParametersLegacyRequest>("Get PPPoE Parameters (Legacy) Request", 254,
				             new MessagePartConverter<SetPppoeParametersLegacyResponse, GetPppoeParametersLegacyRequest>(ToGetRequest))
						}; }
		}

		private static GetPppoeParametersLegacyResponse ToGetResponse(SetPppoeParametersLegacyRequest source)
		{
			return source.ToGetResponse();
		}

		private static GetPppoeParametersLegacyRequest ToGetRequest(SetPppoeParametersLegacyResponse source)
		{
			return source.ToGetRequest();
		}

		/// <summary>
		/// The nine descriptors follow the same order as the request's fields, Mode through
		/// Reserved.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new GetPppoeParametersLegacy_Response_ModeFieldDescriptor(),
				new GetPppoeParametersLegacy_Response_MaxLearnedMacsFieldDescriptor(),
				new GetPppoeParametersLegacy_Response_MinGuaranteedMacsFieldDescriptor(),
				new GetPppoeParametersLegacy_Response_MaxSessionsPerClientFieldDescriptor(),
				new GetPppoeParametersLegacy_Response_TimerIntervalFieldDescriptor(),
				new GetPppoeParametersLegacy_Response_RespTimerTicksFieldDescriptor(),
				new GetPppoeParametersLegacy_Response_SessionTimeoutFieldDescriptor(),
				new GetPppoeParametersLegacy_Response_PppoePlusTagTypeFieldDescriptor(),
				new GetPppoeParametersLegacy_Response_ReservedFieldDescriptor()
			};
		}

		/// <summary>
		/// The request fields equal all fields, because the request carries the whole parameter
		/// set.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new GetPppoeParametersLegacy_Response_ModeFieldDescriptor(),
				new GetPppoeParametersLegacy_Response_MaxLearnedMacsFieldDescriptor(),
				new GetPppoeParametersLegacy_Response_MinGuaranteedMacsFieldDescriptor(),
				new GetPppoeParametersLegacy_Response_MaxSessionsPerClientFieldDescriptor(),
				new GetPppoeParametersLegacy_Response_TimerIntervalFieldDescriptor(),
				new GetPppoeParametersLegacy_Response_RespTimerTicksFieldDescriptor(),
				new GetPppoeParametersLegacy_Response_SessionTimeoutFieldDescriptor(),
				new GetPppoeParametersLegacy_Response_PppoePlusTagTypeFieldDescriptor(),
				new GetPppoeParametersLegacy_Response_ReservedFieldDescriptor()
			};
		}
	}
}
