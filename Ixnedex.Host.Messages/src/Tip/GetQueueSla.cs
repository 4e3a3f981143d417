/*
 * Defines the get-queue-SLA message pair: a request carrying only a queue Target, and a response
 * carrying that Target plus SLA Param, both sharing message ID 383 and packed in field order. The
 * Send and TrySend overloads pass the request and a fresh empty response to OltCommunication.Send,
 * then wrap the outcome in SendResult, which checks that the reply's Target matches the request's.
 * The internal descriptor registers both types, lists Target as the ID field and Param as
 * response-only, and offers converters that turn a get request or response into the matching set
 * message.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{

	/// <summary>
	/// Base class for the GetQueueSlaRequest class
	/// </summary>
	public class GetQueueSlaRequestBase : PackableNotifyBase, IEquatable<GetQueueSlaRequestBase>
	{
		/// <summary>
		/// Kept non-null: the constructor creates an empty label and the setter rejects null, so
		/// Pack, Equals and Clone can dereference it.
		/// </summary>
		private OltQueueLabel target;




		public GetQueueSlaRequestBase()
		{
			this.target = new OltQueueLabel();
		}

		/// <summary>
		/// Runs the parameterless constructor first, then assigns through the setter, so a null
		/// target throws ArgumentNullException.
		/// </summary>
		public GetQueueSlaRequestBase(OltQueueLabel target) : this()
		{
			this.Target = target;
		}



		/// <summary>
		/// OLT queue to manage
		/// </summary>
		public OltQueueLabel Target {
			get { return target; }
			set {
				// Returns before the null check when value == the current one, so no
				// PropertyChanged event fires in that case; only a different, non-null label is
				// stored and announced.
				if (value == this.Target) return;
				if (value == (OltQueueLabel)null) throw new ArgumentNullException();
				target = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}



		public bool Equals(GetQueueSlaRequestBase other)
		{
			// A null other gives false; otherwise equality rests on Target alone.
			if (other == (GetQueueSlaRequestBase)null) return false;

			return true 
				&& this.Target.Equals(other.Target);
		}



		public override void Pack(BinaryWriter writer)
		{
			this.Target.Pack(writer);
		}

		/// <summary>
		/// Reads into the existing label in place. A MessageUnpackException is rethrown tagged
		/// "Target" and keeps the inner failure path; other exceptions pass through unchanged.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				this.Target.Unpack(reader);
			} 
			catch (MessageUnpackException e)
			{
				throw new MessageUnpackException("Target", e.FailurePath);
			}

		}
	
		/// <summary>
		/// Fixed size of 4 bytes for Target, the only field; derived classes start from this total.
		/// </summary>
		public virtual int GetByteLength()
		{
			int result = 0;

			result += 4;
			return result;
		}
	}

	/// <summary>
	/// Get per-queue SLA parameters
	/// </summary>
	public class GetQueueSlaRequest : GetQueueSlaRequestBase, IMessageRequest, System.ICloneable, IEquatable<GetQueueSlaRequest>
	{



		public GetQueueSlaRequest()
		{
		}

		public GetQueueSlaRequest(OltQueueLabel target)
			: this()
		{
			this.Target = target;
		}

		/// <summary>
		/// Explicit implementation, so the ID 383 is reachable only through an IMessagePart
		/// reference; the response and descriptor use the same number.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 383; } }

		/// <summary>
		/// Errors stay in the result rather than being thrown, but the SendResult constructor can
		/// still throw on a Target mismatch.
		/// </summary>
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send((IMessageRequest)this,new GetQueueSlaResponse()));
		}

		/// <summary>
		/// Same as TrySend, but ThrowErrorExceptions runs before returning, so a returned result
		/// has passed that check.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			SendResult result = this.TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send((IMessageRequest)this,new GetQueueSlaResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = this.TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}


		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send((IMessageRequest)this,new GetQueueSlaResponse(), timeoutMs));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = this.TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}








		/// <summary>
		/// Adds no fields, so it defers to the base comparison of Target.
		/// </summary>
		public bool Equals(GetQueueSlaRequest other)
		{
			if (other == (GetQueueSlaRequest)null) return false;

			return true 
				&& base.Equals(other);
		}



		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}
	
		public override int GetByteLength()
		{
			int result = base.GetByteLength();
			return result;
		}



		/// <summary>
		/// Deep copy: Target is cloned, so edits to the copy do not reach this request.
		/// </summary>
		public GetQueueSlaRequest Clone()
		{
			GetQueueSlaRequest result = new GetQueueSlaRequest();

			result.Target = this.Target.Clone();
			return result;

		}
		object System.ICloneable.Clone() { return this.Clone(); }



		/// <summary>
		/// Builds a set-queue-SLA response holding a clone of this Target only; the descriptor's
		/// request converter calls this.
		/// </summary>
		public SetQueueSlaResponse ToSetResponse()
		{
			SetQueueSlaResponse result = new SetQueueSlaResponse();
			result.Target = this.Target.Clone();
			return result;
		}

		public class SendResult : SendMessageResponse
		{
			/// <summary>
			/// On success only, compares request and response Target with Equals and throws
			/// IDFieldMismatchException naming both values if they differ; a failed send skips the
			/// check.
			/// </summary>
			internal SendResult(SendMessageResponse result) : base(result)
			{
				if (this.IsSuccess && !this.Request.Target.Equals(this.Response.Target)) throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", this.Request.Target, this.Response.Target));
			}

			/// <summary>
			/// Hides the base properties with typed casts, which assume the base result holds the
			/// objects TrySend passed in.
			/// </summary>
			new public GetQueueSlaRequest Request { get{ return (GetQueueSlaRequest)base.Request; } }
			new public GetQueueSlaResponse Response { get{ return (GetQueueSlaResponse)base.Response; } }
		}
	}

	/// <summary>
	/// Base class for the GetQueueSlaResponse class
	/// </summary>
	public class GetQueueSlaResponseBase : PackableNotifyBase, IEquatable<GetQueueSlaResponseBase>
	{
		private OltQueueLabel target;
		private SlaQueueParams param;




		public GetQueueSlaResponseBase()
		{
			this.target = new OltQueueLabel();
			this.param = new SlaQueueParams();
		}

		public GetQueueSlaResponseBase(OltQueueLabel target, SlaQueueParams param) : this()
		{
			this.Target = target;
			this.Param = param;
		}



		/// <summary>
		/// OLT queue to manage
		/// </summary>
		public OltQueueLabel Target {
			get { return target; }
			set {
				if (value == this.Target) return;
				if (value == (OltQueueLabel)null) throw new ArgumentNullException();
				target = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}

		/// <summary>
		/// SLA parameters
		/// </summary>
		public SlaQueueParams Param {
			get { return param; }
			set {
				if (value == this.Param) return;
				if (value == (SlaQueueParams)null) throw new ArgumentNullException();
				param = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Param"));
			}
		}



		public bool Equals(GetQueueSlaResponseBase other)
		{
			if (other == (GetQueueSlaResponseBase)null) return false;

			return true 
				&& this.Target.Equals(other.Target)
				&& this.Param.Equals(other.Param);
		}



		public override void Pack(BinaryWriter writer)
		{
			this.Target.Pack(writer);
			this.Param.Pack(writer);
		}

		/// <summary>
		/// Target is read before Param, matching Pack; a failure in either is rethrown tagged with
		/// that field's name and the inner failure path.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				this.Target.Unpack(reader);
			} 
			catch (MessageUnpackException e)
			{
				throw new MessageUnpackException("Target", e.FailurePath);
			}

			try
			{
				this.Param.Unpack(reader);
			} 
			catch (MessageUnpackException e)
			{
				throw new MessageUnpackException("Param", e.FailurePath);
			}

		}
	
		/// <summary>
		/// 4 bytes for Target plus 18 for Param, 22 in all.
		/// </summary>
		public virtual int GetByteLength()
		{
			int result = 0;

			result += 4;
			result += 18;
			return result;
		}
	}

	/// <summary>
	/// Get per-queue SLA parameters
	/// </summary>
	public class GetQueueSlaResponse : GetQueueSlaResponseBase, IMessageResponse, System.ICloneable, IEquatable<GetQueueSlaResponse>
	{



		public GetQueueSlaResponse()
		{
		}
		ushort IMessagePart.MessageID { get { return 383; } }

		public bool Equals(GetQueueSlaResponse other)
		{
			if (other == (GetQueueSlaResponse)null) return false;

			return true 
				&& base.Equals(other);
		}



		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}
	
		public override int GetByteLength()
		{
			int result = base.GetByteLength();
			return result;
		}



		/// <summary>
		/// Clones both Target and Param, so the copy shares no field objects with this response.
		/// </summary>
		public GetQueueSlaResponse Clone()
		{
			GetQueueSlaResponse result = new GetQueueSlaResponse();

			result.Target = this.Target.Clone();
			result.Param = this.Param.Clone();
			return result;

		}
		object System.ICloneable.Clone() { return this.Clone(); }



		/// <summary>
		/// Turns a fetched response into a set request carrying clones of the same Target and
		/// Param; the descriptor's response converter uses this.
		/// </summary>
		public SetQueueSlaRequest ToSetRequest()
		{
			SetQueueSlaRequest result = new SetQueueSlaRequest();
			result.Target = this.Target.Clone();
			result.Param = this.Param.Clone();
			return result;
		}
	}

	/// <summary>
	/// Ties the request and response types to ID 383 with display names and the SLA-control
	/// category, and lists their fields for generic tools.
	/// </summary>
	internal class GetQueueSlaDescriptor : MessageDescriptor
	{
		public GetQueueSlaDescriptor()
			: base(typeof(GetQueueSlaRequest),
			typeof(GetQueueSlaResponse),
			383,
			"GetQueueSla", "Get Queue SLA", "Manage per-queue SLA parameters",
			Categories.SlaControl)
		{
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// A get request converts to a set response with ID 384 by copying its Target; a
				// new array is built on each read.
				return new IMessageConverter[] {new MessageConverter<GetQueueSlaRequest, SetQueueSlaResponse>(
						"Set Queue SLA Response",
						384,
						ToSetResponse), 
				};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] {new MessageConverter<GetQueueSlaResponse, SetQueueSlaRequest>(
						"Set Queue SLA Request",
						384,
						ToSetRequest), 
				};
			}
		}

		private static SetQueueSlaResponse ToSetResponse(GetQueueSlaRequest source)
		{
			return source.ToSetResponse();
		}
		private static SetQueueSlaRequest ToSetRequest(GetQueueSlaResponse source)
		{
			return source.ToSetRequest();
		}


		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] {new GetQueueSla_IDField_TargetFieldDescriptor(), new GetQueueSla_Response_ParamFieldDescriptor()};
		}

		/// <summary>
		/// Target is the only ID field and the only request field; Param appears only in the
		/// all-fields and response lists.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] {new GetQueueSla_IDField_TargetFieldDescriptor()};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {new GetQueueSla_IDField_TargetFieldDescriptor()};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] {new GetQueueSla_IDField_TargetFieldDescriptor(), new GetQueueSla_Response_ParamFieldDescriptor()};
		}
	}

		/// <summary>
		/// Reads and writes Target on either base type, so one descriptor serves both request and
		/// response.
		/// </summary>
		internal class GetQueueSla_IDField_TargetFieldDescriptor : FieldDescriptor<OltQueueLabel, GetQueueSlaRequestBase, GetQueueSlaResponseBase>
	{
		public GetQueueSla_IDField_TargetFieldDescriptor()
			: base("Target",
			"Target", "OLT queue to manage")
		{
		}
		public override OltQueueLabel GetValue(GetQueueSlaRequestBase parent)
		{
			return parent.Target;
		}
		public override void SetValue(GetQueueSlaRequestBase parent,OltQueueLabel value)
		{
			parent.Target = value;
		}
		public override OltQueueLabel GetValue(GetQueueSlaResponseBase parent)
		{
			return parent.Target;
		}
		public override void SetValue(GetQueueSlaResponseBase parent,OltQueueLabel value)
		{
			parent.Target = value;
		}
	}

	/// <summary>
	/// Bound only to the response base, since the request has no Param.
	/// </summary>
	internal class GetQueueSla_Response_ParamFieldDescriptor : FieldDescriptor<SlaQueueParams, GetQueueSlaResponseBase>
	{
		public GetQueueSla_Response_ParamFieldDescriptor()
			: base("Param",
			"Param", "SLA parameters")
		{
		}
		public override SlaQueueParams GetValue(GetQueueSlaResponseBase parent)
		{
			return parent.Param;
		}
		public override void SetValue(GetQueueSlaResponseBase parent,SlaQueueParams value)
		{
			parent.Param = value;
		}
	}
}
