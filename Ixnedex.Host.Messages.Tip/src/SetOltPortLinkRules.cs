/*
 * Defines the set-rules request and response for an OLT port or link. The request carries a tagged
 * Target label and an OltGlobalRuleParams body, and the response echoes only Target. Sending goes
 * through OltCommunication with a new, empty response. The wrapped result rejects a successful
 * reply whose Target differs from the one sent. Both types pack their fields in a fixed order,
 * clone their parts, and convert to the matching Get or Delete message.
 */
using System;
using System.IO;

using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class SetOltPortLinkRulesRequest : PackableBase, IMessageRequest, ICloneable, IEquatable<SetOltPortLinkRulesRequest>
	{
		TaggedLabelBase target;
		OltGlobalRuleParams param;

		/// <summary>
		/// The defaults keep both fields non-null. The two-argument constructor then assigns
		/// through the setters, so passing null for either argument throws ArgumentNullException.
		/// </summary>
		public SetOltPortLinkRulesRequest()
		{
			target = new TaggedLabelUnknown();
			param = new OltGlobalRuleParams();
		}
		public SetOltPortLinkRulesRequest(TaggedLabelBase target, OltGlobalRuleParams param) : this()
		{
			Target = target;
			Param = param;
		}

		public TaggedLabelBase Target
		{ get { return target; } set { if (value == null) throw new ArgumentNullException(); target = value; } }
		public OltGlobalRuleParams Param
		{ get { return param; } set { if (value == null) throw new ArgumentNullException(); param = value; } }

		UInt16 IMessagePart.MessageID { get { return 400; } }

		/// <summary>
		/// The overloads differ only in how the timeout is given. Each pairs this request with a
		/// new SetOltPortLinkRulesResponse and wraps the outcome in SendResult.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new SetOltPortLinkRulesResponse()));
		}
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetOltPortLinkRulesResponse(), timeout));
		}
		public SendResult Send(OltCommunication olt, Int32 timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetOltPortLinkRulesResponse(), timeoutMs));
		}

		public sealed class SendResult : SendMessageResponse
		{
			/// <summary>
			/// A successful reply with a different Target throws IDFieldMismatchException. Param is
			/// not compared, since the response does not carry it.
			/// </summary>
			internal SendResult(SendMessageResponse result) : base(result)
			{
				if (IsSuccess && !Request.Target.Equals(Response.Target))
					throw new IDFieldMismatchException(String.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
			}

			public new SetOltPortLinkRulesRequest Request { get { return (SetOltPortLinkRulesRequest)base.Request; } }
			public new SetOltPortLinkRulesResponse Response { get { return (SetOltPortLinkRulesResponse)base.Response; } }
		}

		/// <summary>
		/// Equal only when both Target and Param are equal; a null other gives false.
		/// </summary>
		public bool Equals(SetOltPortLinkRulesRequest other)
		{
			if (other == null) return false;
			return Target.Equals(other.Target) &&
					Param.Equals(other.Param);
		}

		public override void Pack(BinaryWriter writer)
		{
			Target.Pack(writer);
			Param.Pack(writer);
		}

		/// <summary>
		/// Reads Target then Param, the order Pack writes. Target is replaced with the result of
		/// StaticUnpack, while Param is filled in place.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			Target = TaggedLabelBase.StaticUnpack(reader);
			Param.Unpack(reader);
		}

		/// <summary>
		/// Must sum the same fields Pack writes; here that is the Target length plus the Param
		/// length.
		/// </summary>
		public Int32 GetByteLength()
		{
			Int32 _size = 0;
			_size += Target.GetByteLength();
			_size += Param.GetByteLength();
			return _size;
		}

		public SetOltPortLinkRulesRequest Clone()
		{
			SetOltPortLinkRulesRequest _ret = new SetOltPortLinkRulesRequest();
			_ret.Target = (TaggedLabelBase)Target.Clone();
			_ret.Param = Param.Clone();
			return _ret;
		}
		Object ICloneable.Clone()
	    {
		    return Clone();
	    }
		/// <summary>
		/// ToGetResponse gives the Get response that reports these rules for the same Target.
		/// ToDeleteRequest keeps both fields. Both assign clones rather than the same references.
		/// </summary>
		public GetOltPortLinkRulesResponse ToGetResponse()
		{
			GetOltPortLinkRulesResponse _ret = new GetOltPortLinkRulesResponse();
			_ret.Target = (TaggedLabelBase)Target.Clone();
			_ret.Param = Param.Clone();
			return _ret;
		}
		public DeleteOltPortLinkRulesRequest ToDeleteRequest()
		{
			DeleteOltPortLinkRulesRequest _ret = new DeleteOltPortLinkRulesRequest();
			_ret.Target = (TaggedLabelBase)Target.Clone();
			_ret.Param = Param.Clone();
			return _ret;
		}
	}

	/// <summary>
	/// Reply to a set. It carries only Target, which SendResult compares with the request's Target.
	/// </summary>
	public sealed class SetOltPortLinkRulesResponse : PackableBase, IMessageResponse, ICloneable, IEquatable<SetOltPortLinkRulesResponse>
	{
		TaggedLabelBase target;

		/// <summary>
		/// Starts with a TaggedLabelUnknown, and the setter rejects null, so Target is never null
		/// for Equals, Pack or GetByteLength.
		/// </summary>
		public SetOltPortLinkRulesResponse()
		{
			target = new TaggedLabelUnknown();
		}

		public TaggedLabelBase Target
		{ get { return target; } set { if (value == null) throw new ArgumentNullException(); target = value; } }

		UInt16 IMessagePart.MessageID { get { return 400; } }

		public bool Equals(SetOltPortLinkRulesResponse other)
		{
			if (other == null) return false;
			return Target.Equals(other.Target);
		}

		public override void Pack(BinaryWriter writer)
		{
			Target.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			Target = TaggedLabelBase.StaticUnpack(reader);
		}

		public Int32 GetByteLength()
		{
			Int32 _size = 0;
			_size += Target.GetByteLength();
			return _size;
		}

		public SetOltPortLinkRulesResponse Clone()
		{
			SetOltPortLinkRulesResponse _ret = new SetOltPortLinkRulesResponse();
			_ret.Target = (TaggedLabelBase)Target.Clone();
			return _ret;
		}
		Object ICloneable.Clone()
	    {
		    return Clone();
	    }
		/// <summary>
		/// Builds a Get request or a Delete response for the same Target, cloning the label. This
		/// mirrors GetOltPortLinkRulesRequest.ToSetResponse, which goes the other way.
		/// </summary>
		public GetOltPortLinkRulesRequest ToGetRequest()
		{
			GetOltPortLinkRulesRequest _ret = new GetOltPortLinkRulesRequest();
			_ret.Target = (TaggedLabelBase)Target.Clone();
			return _ret;
		}
		public DeleteOltPortLinkRulesResponse ToDeleteResponse()
		{
			DeleteOltPortLinkRulesResponse _ret = new DeleteOltPortLinkRulesResponse();
			_ret.Target = (TaggedLabelBase)Target.Clone();
			return _ret;
		}
	}


}
