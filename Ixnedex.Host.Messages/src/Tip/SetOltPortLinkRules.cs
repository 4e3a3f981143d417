/*
 * Defines message 400, which writes the rules for one port link. The request reuses the Get
 * response's layout and carries Target and Param, while the response reuses the Get request's
 * layout and echoes only Target. TrySend passes this request and an empty response to
 * OltCommunication.Send and wraps the outcome in SendResult, which throws if a successful reply
 * echoes a different Target. Send does the same and then also raises any error the result
 * recorded.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Sets the per-port rules for a given port link.
	/// </summary>
	public class SetOltPortLinkRulesRequest : GetOltPortLinkRulesResponseBase, IMessageRequest, IEquatable<SetOltPortLinkRulesRequest>
	{
		public SetOltPortLinkRulesRequest() { }

		/// <summary>
		/// Stores both references as given, with no cloning or null check, so later Clone and
		/// conversion calls need both to be set.
		/// </summary>
		public SetOltPortLinkRulesRequest(TaggedLabelBase target, OltGlobalRuleParams param) : this()
		{
			Target = target;
			Param = param;
		}

		#region Explicit IMessagePart Implementation

		/// <summary>
		/// The response class below returns the same 400; request and reply share the ID, so change
		/// both together.
		/// </summary>
		UInt16 IMessagePart.MessageID
		{
			get { return 400; }
		}

		#endregion

		public new class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
				// The check runs only when IsSuccess is true, so a failed exchange is returned as
				// is for the caller to inspect. It calls Request.Target.Equals, so a null Target
				// in the request would throw NullReferenceException here.
				if (IsSuccess && !Request.Target.Equals(Response.Target))
				{
					throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
				}
			}

			public new SetOltPortLinkRulesRequest Request
			{
				get { return (SetOltPortLinkRulesRequest)base.Request; }
			}

			public new SetOltPortLinkRulesResponse Response
			{
				get { return (SetOltPortLinkRulesResponse)base.Response; }
			}
		}

		/// <summary>
		/// The new SetOltPortLinkRulesResponse is the object the reply is read into. Errors are
		/// left in the result rather than thrown, though an ID mismatch still throws from the
		/// SendResult constructor.
		/// </summary>
		public new SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new SetOltPortLinkRulesResponse()));
		}

		public new SendResult Send(OltCommunication olt)
		{
			// The cast to SendRawMessageResponse reaches ThrowErrorExceptions, so a failed
			// exchange raises an exception instead of being returned. The three Send overloads
			// differ only in how the timeout is given.
			var ret = TrySend(olt);
			((SendRawMessageResponse)ret).ThrowErrorExceptions();
			return ret;
		}

		public new SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetOltPortLinkRulesResponse(), timeout));
		}

		public new SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var ret = TrySend(olt, timeout);
			((SendRawMessageResponse)ret).ThrowErrorExceptions();
			return ret;
		}

		public new SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetOltPortLinkRulesResponse(), timeoutMs));
		}

		public new SendResult Send(OltCommunication olt, int timeoutMs)
		{
			var ret = TrySend(olt, timeoutMs);
			((SendRawMessageResponse)ret).ThrowErrorExceptions();
			return ret;
		}


		#region Equality

		public bool Equals(SetOltPortLinkRulesRequest other)
		{
			// Casting to object makes this a plain reference test, so no == overload is called; a
			// non-null argument is compared by the base class.
			if ((object)other == null) { return false; }
			return base.Equals(other);
		}

		#endregion

		#region Pack / Unpack

		/// <summary>
		/// Adds nothing to the wire format: Pack, Unpack and GetByteLength are exactly those of
		/// GetOltPortLinkRulesResponseBase.
		/// </summary>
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
		/// Clones Target and Param rather than sharing them, so changing the copy leaves this
		/// request untouched. Both must be non-null, or the Clone calls throw
		/// NullReferenceException.
		/// </summary>
		public SetOltPortLinkRulesRequest Clone()
		{
			var ret = new SetOltPortLinkRulesRequest();
			ret.Target = (TaggedLabelBase)Target.Clone();
			ret.Param = Param.Clone();
			return ret;
		}
		Object ICloneable.Clone() { return Clone(); }

		#endregion

		#region Conversion To GetOltPortLinkRulesResponse
		/// <summary>
		/// Returns the GetOltPortLinkRulesResponse equivalent of the
		/// current SetOltPortLinkRulesRequest.
		/// </summary>
		/// <returns>Returns the GetOltPortLinkRulesResponse equivalent of the
		/// current SetOltPortLinkRulesRequest.
		/// </returns>
		public GetOltPortLinkRulesResponse ToGetResponse()
		{
			// Same deep copy as Clone, into the Get response type, which holds the same two
			// fields.
			var ret = new GetOltPortLinkRulesResponse();
			ret.Target = (TaggedLabelBase)Target.Clone();
			ret.Param = Param.Clone();
			return ret;
		}
		#endregion

		#region Conversion To DeleteOltPortLinkRulesRequest
		/// <summary>
		/// Returns the DeleteOltPortLinkRulesRequest equivalent of the
		/// current SetOltPortLinkRulesRequest.
		/// </summary>
		/// <returns>Returns the DeleteOltPortLinkRulesRequest equivalent of the
		/// current SetOltPortLinkRulesRequest.
		/// </returns>
		public DeleteOltPortLinkRulesRequest ToDeleteRequest()
		{
			var ret = new DeleteOltPortLinkRulesRequest();
			ret.Target = (TaggedLabelBase)Target.Clone();
			ret.Param = Param.Clone();
			return ret;
		}
		#endregion
	}

	/// <summary>
	/// Id-only response type for the message SetOltPortLinkRules.
	/// </summary>
	public class SetOltPortLinkRulesResponse : GetOltPortLinkRulesRequestBase, IMessageResponse, IEquatable<SetOltPortLinkRulesResponse>
	{
		public SetOltPortLinkRulesResponse() { }


		#region Explicit IMessagePart Implementation

		UInt16 IMessagePart.MessageID
		{
			get { return 400; }
		}

		#endregion

		#region Equality

		public bool Equals(SetOltPortLinkRulesResponse other)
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
		/// Only Target is copied, since this response holds no Param; Target itself is cloned, so
		/// the copy is independent.
		/// </summary>
		public SetOltPortLinkRulesResponse Clone()
		{
			var ret = new SetOltPortLinkRulesResponse();
			ret.Target = (TaggedLabelBase)Target.Clone();
			return ret;
		}
		Object ICloneable.Clone() { return Clone(); }

		#endregion

		#region Conversion to GetOltPortLinkRulesRequest Equivalent
		/// <summary>
		/// Returns the GetOltPortLinkRulesRequest equivalent of the
		/// current SetOltPortLinkRulesResponse.
		/// </summary>
		/// <returns>Returns the GetOltPortLinkRulesRequest equivalent of the
		/// current SetOltPortLinkRulesResponse.
		/// </returns>
		public GetOltPortLinkRulesRequest ToGetRequest()
		{
			// Uses the echoed Target as the key of a Get request, for example to read back the
			// rules just written.
			var ret = new GetOltPortLinkRulesRequest();
			ret.Target = (TaggedLabelBase)Target.Clone();
			return ret;
		}
		#endregion

		#region Conversion to DeleteOltPortLinkRulesResponse Equivalent
		/// <summary>
		/// Returns the DeleteOltPortLinkRulesResponse equivalent of the
		/// current SetOltPortLinkRulesResponse.
		/// </summary>
		/// <returns>Returns the DeleteOltPortLinkRulesResponse equivalent of the
		/// current SetOltPortLinkRulesResponse.
		/// </returns>
		public DeleteOltPortLinkRulesResponse ToDeleteResponse()
		{
			var ret = new DeleteOltPortLinkRulesResponse();
			ret.Target = (TaggedLabelBase)Target.Clone();
			return ret;
		}
		#endregion
	}
}
