/*
 * Makes a rule-deletion message with ID 401 from the Target and Param layout inherited from
 * GetOltPortLinkRulesResponseBase. It adds send helpers, cloning and conversions to related
 * message types. TrySend passes the request and a new DeleteOltPortLinkRulesResponse to
 * OltCommunication.Send and wraps the outcome in SendResult. The SendResult constructor checks
 * that a successful reply echoes the same Target. Send does the same and then calls
 * ThrowErrorExceptions on the result. Pack, Unpack, GetByteLength and Equals pass straight to the
 * base, so the wire layout is the base layout.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using TaggedLabelBase = Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase;
using OltGlobalRuleParams = Ixnedex.Host.Messages.Tip.Structures.OltGlobalRuleParams;
using SetOltPortLinkRulesRequest = Ixnedex.Host.Messages.Tip.SetOltPortLinkRulesRequest;

namespace Ixnedex.Host.Messages.Tip
{
	public class DeleteOltPortLinkRulesRequest : GetOltPortLinkRulesResponseBase, IMessageRequest, IMessagePart, IBytePackable, Utilities.IPackable, Utilities.IHasByteLength, ICloneable, IEquatable<DeleteOltPortLinkRulesRequest>
	{
		#region Constructors and Copy constructors

		public DeleteOltPortLinkRulesRequest() : base()
		{
		}

		/// <summary>
		/// Runs this() first, so the base defaults exist before Target and Param are assigned
		/// through their setters.
		/// </summary>
		public DeleteOltPortLinkRulesRequest(TaggedLabelBase target, OltGlobalRuleParams param) : this()
		{
			this.Target = target;
			this.Param = param;
		}

		#endregion
		#region Properties

		//
		// Message ID
		//
		ushort IMessagePart.MessageID
		{
			// The paired DeleteOltPortLinkRulesResponse reports the same number, 401.
			get
			{
				return 401;
			}
		}

		#endregion
		#region Methods And Results

		public SendResult TrySend(OltCommunication olt)
		{
			// A new empty DeleteOltPortLinkRulesResponse goes with every call, so no response
			// object is reused between sends.
			return new SendResult(olt.Send(this, new DeleteOltPortLinkRulesResponse()));
		}

		public SendResult Send(OltCommunication olt)
		{
			// Differs from TrySend only in calling ThrowErrorExceptions on the result before
			// returning it.
			SendResult result = this.TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			// Same as the untimed TrySend, with the timeout passed on to OltCommunication.Send.
			return new SendResult(olt.Send(this, new DeleteOltPortLinkRulesResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = this.TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new DeleteOltPortLinkRulesResponse(), timeoutMs));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = this.TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
				// Only a successful result is checked. If the reply's Target differs from the
				// request's, construction throws IDFieldMismatchException, so the caller never
				// gets a result that pairs different targets.
				if (this.IsSuccess && !this.Request.Target.Equals(this.Response.Target))
				{
					throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", this.Request.Target, this.Response.Target));
				}
			}

			public new DeleteOltPortLinkRulesRequest Request
			{
				get
				{
					// The cast relies on the result having been built from this class, as each
					// TrySend above does.
					return (DeleteOltPortLinkRulesRequest)base.Request;
				}
			}

			public new DeleteOltPortLinkRulesResponse Response
			{
				get
				{
					return (DeleteOltPortLinkRulesResponse)base.Response;
				}
			}
		}

		#endregion
		#region clone

		public new DeleteOltPortLinkRulesRequest Clone()
		{
			// Builds a new instance and assigns clones of Target and Param, so changing the copy
			// leaves this request untouched.
			DeleteOltPortLinkRulesRequest clone = new DeleteOltPortLinkRulesRequest();

			clone.Target = (TaggedLabelBase)this.Target.Clone();
			clone.Param = this.Param.Clone();

			return clone;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion
		#region equals

		public bool Equals(DeleteOltPortLinkRulesRequest other)
		{
			if (other == null)
				return false;

			// A null other yields false first; otherwise equality is whatever the base decides.
			return base.Equals(other);
		}

		#endregion
		#region Overrides

		public override void Pack(BinaryWriter writer)
		{
			// Adds nothing to the base layout, so packed bytes and byte length match the base
			// exactly.
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		public override int GetByteLength()
		{
			int len = base.GetByteLength();

			return len;
		}

		#endregion


		public GetOltPortLinkRulesResponse ToGetResponse()
		{
			// Copies clones of Target and Param into a GetOltPortLinkRulesResponse, giving the
			// same data under the get-reply type.
			GetOltPortLinkRulesResponse response = new GetOltPortLinkRulesResponse();

			response.Target = (TaggedLabelBase)this.Target.Clone();
			response.Param = this.Param.Clone();

			return response;
		}

		public SetOltPortLinkRulesRequest ToSetRequest()
		{
			// Same cloned copy of Target and Param, this time as a SetOltPortLinkRulesRequest.
			SetOltPortLinkRulesRequest request = new SetOltPortLinkRulesRequest();

			request.Target = (TaggedLabelBase)this.Target.Clone();
			request.Param = this.Param.Clone();

			return request;
		}
	}

}
