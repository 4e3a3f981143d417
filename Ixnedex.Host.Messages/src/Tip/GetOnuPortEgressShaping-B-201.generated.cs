/*
 * Defines the Get message for ONU port egress shaping: a request that carries only a Target label,
 * a response that adds the shaping Param, and a descriptor that registers both under ID 0xC9 with
 * converters to the paired Set message. A caller sets Target and calls Send or TrySend. TrySend
 * hands the request and a fresh empty response to olt.Send and wraps the outcome in SendResult.
 * SendResult checks that a successful reply echoes the same Target. Packing, unpacking and byte
 * length all defer to the base classes, so the wire layout is defined there.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Diagnostics.CodeAnalysis;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

#endregion

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Request for egress shaping on one ONU port or link; it carries only the Target label held by
	/// the base class.
	/// </summary>
	public class GetOnuPortEgressShapingRequest : GetOnuPortEgressShapingRequestBase, IMessageRequest, ICloneable, IEquatable<GetOnuPortEgressShapingRequest>
	{
		public GetOnuPortEgressShapingRequest()
		{
		}

		/// <summary>
		/// Target goes through the base property after the parameterless constructor has run.
		/// </summary>
		public GetOnuPortEgressShapingRequest(TaggedLabelBase target) : this()
		{
			Target = target;
		}


		UInt16 IMessagePart.MessageID
		{
			get
			{
				// Request and response share message ID 0xC9; the descriptor registers the same
				// number.
				return 0xC9;
			}
		}

		/// <summary>
		/// The nested result type gives callers typed Request and Response views over the general
		/// send result.
		/// </summary>
		[SuppressMessage("Design", "CA1034: NestedTypesShouldNotBeVisible")]
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
				// The Target check runs only on success, because a failed send may carry no usable
				// response.
				if(IsSuccess)
				{
					// The constructor throws on a mismatch, so TrySend can also throw even though
					// it leaves other errors in the result.
					if(!Request.Target.Equals(Response.Target)) throw new IDFieldMismatchException(String.Format("ID field mismatch! Target value was {0}, is now {1}",Request.Target, Response.Target));
				}
			}
			/// <summary>
			/// These casts succeed only while the base result holds these concrete types; otherwise
			/// they throw InvalidCastException.
			/// </summary>
			new public GetOnuPortEgressShapingRequest Request { get { return (GetOnuPortEgressShapingRequest)base.Request; } }
			new public GetOnuPortEgressShapingResponse Response { get { return (GetOnuPortEgressShapingResponse)base.Response; } }
		}

		/// <summary>
		/// TrySend leaves errors in the result; Send calls ThrowErrorExceptions on it and then
		/// returns it.
		/// </summary>
		public GetOnuPortEgressShapingRequest.SendResult TrySend(OltCommunication olt)
		{
			// The new response instance is passed to olt.Send together with this request, and
			// wrapping the outcome in SendResult runs the Target check.
			return new GetOnuPortEgressShapingRequest.SendResult(olt.Send(this, new GetOnuPortEgressShapingResponse()));
		}
		public GetOnuPortEgressShapingRequest.SendResult Send(OltCommunication olt)
		{
			var result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Same as the overload above, but with a TimeSpan timeout passed to olt.Send.
		/// </summary>
		public GetOnuPortEgressShapingRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new GetOnuPortEgressShapingRequest.SendResult(olt.Send(this, new GetOnuPortEgressShapingResponse(), timeout));
		}

		public GetOnuPortEgressShapingRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var result = TrySend(olt,timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// The timeout here is a plain millisecond count rather than a TimeSpan.
		/// </summary>
		public GetOnuPortEgressShapingRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new GetOnuPortEgressShapingRequest.SendResult(olt.Send(this, new GetOnuPortEgressShapingResponse(), timeoutMs));
		}

		public GetOnuPortEgressShapingRequest.SendResult Send(OltCommunication olt, int timeoutMs)
		{
			var result = TrySend(olt,timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// A null argument returns false; otherwise the result is whatever the base comparison
		/// decides.
		/// </summary>
		public bool Equals(GetOnuPortEgressShapingRequest other)
		{
			if(ReferenceEquals(other, null)) return false;
			return base.Equals(other);
		}

		public override void Pack(System.IO.BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(System.IO.BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// The request adds no bytes of its own, so its length is the base length.
		/// </summary>
		public override int GetByteLength()
		{
			var result = 0;
			result += base.GetByteLength();
			return result;
		}

		/// <summary>
		/// The new modifier hides the base Clone so callers get the concrete request type back.
		/// </summary>
		new public GetOnuPortEgressShapingRequest Clone()
		{
			var result = new GetOnuPortEgressShapingRequest();
			// Only Target exists on the request, so cloning that label is a full copy.
			result.Target = (TaggedLabelBase)Target.Clone();
			return result;
		}

		/// <summary>
		/// The explicit ICloneable member returns the typed Clone, so both paths produce the same
		/// copy.
		/// </summary>
		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Builds the matching Set response, which needs the same Target; no shaping parameters are
		/// carried across.
		/// </summary>
		public SetOnuPortEgressShapingResponse ToSetResponse()
		{
			// Only Target is set; any other fields keep the defaults of a new Set response.
			var destination = new SetOnuPortEgressShapingResponse();
			destination.Target = (TaggedLabelBase)Target.Clone();
			return destination;
		}
	}

	/// <summary>
	/// Response carries Target and Param; both are cloned in Clone and ToSetRequest.
	/// </summary>
	public class GetOnuPortEgressShapingResponse : GetOnuPortEgressShapingResponseBase, IMessageResponse, ICloneable, IEquatable<GetOnuPortEgressShapingResponse>
	{
		public GetOnuPortEgressShapingResponse()
		{
		}

		/// <summary>
		/// This must match the request ID, or the two would not pair as one message.
		/// </summary>
		UInt16 IMessagePart.MessageID
		{
			get
			{
				return 0xC9;
			}
		}

		public bool Equals(GetOnuPortEgressShapingResponse other)
		{
			if(ReferenceEquals(other, null)) return false;
			return base.Equals(other);
		}

		/// <summary>
		/// Pack, Unpack and GetByteLength only forward to the base, which holds both Target and
		/// Param.
		/// </summary>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(System.IO.BinaryReader reader)
		{
			base.Unpack(reader);
		}

		public override int GetByteLength()
		{
			var result = 0;
			result += base.GetByteLength();
			return result;
		}

		new public GetOnuPortEgressShapingResponse Clone()
		{
			var result = new GetOnuPortEgressShapingResponse();
			result.Target = (TaggedLabelBase)Target.Clone();
			result.Param = Param.Clone();
			return result;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Turns a read configuration into a write request for message 0xCA with the same target
		/// and a copy of the parameters. Editing the request does not change this response.
		/// </summary>
		public SetOnuPortEgressShapingRequest ToSetRequest()
		{
			// Cloning both fields keeps the new request independent of this response.
			var destination = new SetOnuPortEgressShapingRequest();
			destination.Target = (TaggedLabelBase)Target.Clone();
			destination.Param = Param.Clone();
			return destination;
		}
	}

	internal class GetOnuPortEgressShapingDescriptor : MessageDescriptor
	{
		/// <summary>
		/// The base receives the request and response types, ID 0xC9, a name, a display name, a
		/// description and the category.
		/// </summary>
		public GetOnuPortEgressShapingDescriptor() : base(
			typeof(GetOnuPortEgressShapingRequest), typeof(GetOnuPortEgressShapingResponse), 0xC9, "GetOnuPortEgressShaping", "Get ONU Port Egress Shaping", "Manage ONU (switch) port/link egress shaping", Categories.SwitchProvisioning)
		{
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// The converters map Get (0xC9) to the paired Set message 0xCA.
				return new IMessageConverter[] { new MessageConverter<GetOnuPortEgressShapingRequest, SetOnuPortEgressShapingResponse>("Set ONU Port Egress Shaping Response", 0xCA, ToSetResponse)};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// The response side converts to the Set request, also numbered 0xCA, through the
				// static adapter below.
				return new IMessageConverter[] { new MessageConverter<GetOnuPortEgressShapingResponse, SetOnuPortEgressShapingRequest>("Set ONU Port Egress Shaping Request", 0xCA, ToSetRequest)};
			}
		}

		/// <summary>
		/// The static adapters fit the converter delegate shape and forward to the instance
		/// methods.
		/// </summary>
		private static SetOnuPortEgressShapingResponse ToSetResponse(GetOnuPortEgressShapingRequest source)
		{
			return source.ToSetResponse();
		}

		private static SetOnuPortEgressShapingRequest ToSetRequest(GetOnuPortEgressShapingResponse source)
		{
			return source.ToSetRequest();
		}

		/// <summary>
		/// All fields are Target and Param, in the same order that GetResponseFields lists them.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] { new GetOnuPortEgressShaping_IDField_TargetFieldDescriptor(), new GetOnuPortEgressShaping_Response_ParamFieldDescriptor()};
		}
		/// <summary>
		/// Target is the ID field, the one that must match between request and response.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] { new GetOnuPortEgressShaping_IDField_TargetFieldDescriptor()};
		}
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			// A request exposes only Target, since Param exists only on the response.
			return new IFieldDescriptor[] { new GetOnuPortEgressShaping_IDField_TargetFieldDescriptor()};
		}
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] { new GetOnuPortEgressShaping_IDField_TargetFieldDescriptor(), new GetOnuPortEgressShaping_Response_ParamFieldDescriptor()};
		}
	}

	/// <summary>
	/// This one descriptor serves both request and response, because Target lives on both base
	/// classes.
	/// </summary>
	internal class GetOnuPortEgressShaping_IDField_TargetFieldDescriptor : FieldDescriptor<TaggedLabelBase, GetOnuPortEgressShapingRequestBase, GetOnuPortEgressShapingResponseBase>
	{
		public GetOnuPortEgressShaping_IDField_TargetFieldDescriptor() : base(
			"Target", "Target", "ONU port/link to manage")
		{
		}

		/// <summary>
		/// The request and response overloads read and write the same-named property, so one field
		/// definition covers both messages.
		/// </summary>
		public override TaggedLabelBase GetValue(GetOnuPortEgressShapingRequestBase parent)
		{
			return parent.Target;
		}

		public override void SetValue(GetOnuPortEgressShapingRequestBase parent, TaggedLabelBase value)
		{
			parent.Target = value;
		}

		public override TaggedLabelBase GetValue(GetOnuPortEgressShapingResponseBase parent)
		{
			return parent.Target;
		}

		public override void SetValue(GetOnuPortEgressShapingResponseBase parent, TaggedLabelBase value)
		{
			parent.Target = value;
		}
	}

	/// <summary>
	/// Bound only to the response base, because the request has no Param.
	/// </summary>
	internal class GetOnuPortEgressShaping_Response_ParamFieldDescriptor : FieldDescriptor<OnuEgressShapingParams, GetOnuPortEgressShapingResponseBase>
	{
		public GetOnuPortEgressShaping_Response_ParamFieldDescriptor() : base(
			"Param", "Param", "Shaping parameters body")
		{
		}

		public override OnuEgressShapingParams GetValue(GetOnuPortEgressShapingResponseBase parent)
		{
			return parent.Param;
		}

		/// <summary>
		/// The value goes through the response's Param setter, so any checks that setter makes
		/// apply here too.
		/// </summary>
		public override void SetValue(GetOnuPortEgressShapingResponseBase parent, OnuEgressShapingParams value)
		{
			parent.Param = value;
		}
	}
}
