/*
 * Defines the get-rules request and response for an OLT port or link, and the descriptor that
 * presents them to the message framework. The request carries only a tagged Target label; the
 * response carries the same Target plus an OltGlobalRuleParams body. A request is sent through
 * OltCommunication together with a new, empty response, and the wrapped result checks that Target
 * came back unchanged. Both messages pack their fields in a fixed order, clone their parts, and
 * can be turned into the matching Set or Delete message, which the descriptor exposes as
 * converters. Its field descriptors read and write Target and Param across the Get, Set and Delete
 * types.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Request naming which port or link to query. Target is its only field and also the ID field
	/// that SendResult compares.
	/// </summary>
	public sealed class GetOltPortLinkRulesRequest : PackableBase, IMessageRequest, ICloneable, IEquatable<GetOltPortLinkRulesRequest>
	{
		TaggedLabelBase target;

		/// <summary>
		/// Starts with a TaggedLabelUnknown so Target is never null. The setter rejects null, so
		/// Equals, Pack and GetByteLength can dereference Target without a check.
		/// </summary>
		public GetOltPortLinkRulesRequest()
		{
			target = new TaggedLabelUnknown();
		}
		public GetOltPortLinkRulesRequest(TaggedLabelBase target) : this()
		{
			Target = target;
		}

		public TaggedLabelBase Target
		{ get { return target; } set { if (value == null) throw new ArgumentNullException(); target = value; } }

		/// <summary>
		/// Explicit interface implementation, so the ID is visible only through IMessagePart. The
		/// value matches the response and the descriptor below.
		/// </summary>
		UInt16 IMessagePart.MessageID { get { return 399; } }

		/// <summary>
		/// The three overloads differ only in how the timeout is passed. Each hands olt.Send this
		/// request with a new GetOltPortLinkRulesResponse and wraps the outcome in SendResult,
		/// whose constructor may throw.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetOltPortLinkRulesResponse()));
		}
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetOltPortLinkRulesResponse(), timeout));
		}
		public SendResult Send(OltCommunication olt, Int32 timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetOltPortLinkRulesResponse(), timeoutMs));
		}

		public sealed class SendResult : SendMessageResponse
		{
			/// <summary>
			/// The Target echoed by the response is compared with the one sent only when the send
			/// succeeded. A mismatch raises IDFieldMismatchException naming both values, so a
			/// caller never receives a successful result whose Target differs. Failed results are
			/// returned without the check.
			/// </summary>
			internal SendResult(SendMessageResponse result) : base(result)
			{
				if (IsSuccess && !Request.Target.Equals(Response.Target))
					throw new IDFieldMismatchException(String.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
			}

			/// <summary>
			/// These hide the base properties to return the concrete message types. The casts throw
			/// InvalidCastException if the base result holds any other type.
			/// </summary>
			public new GetOltPortLinkRulesRequest Request { get { return (GetOltPortLinkRulesRequest)base.Request; } }
			public new GetOltPortLinkRulesResponse Response { get { return (GetOltPortLinkRulesResponse)base.Response; } }
		}

		/// <summary>
		/// A null other gives false; otherwise equality rests on Target.Equals alone.
		/// </summary>
		public bool Equals(GetOltPortLinkRulesRequest other)
		{
			if (other == null) return false;
			return Target.Equals(other.Target);
		}

		public override void Pack(BinaryWriter writer)
		{
			Target.Pack(writer);
		}

		/// <summary>
		/// Target is replaced with what StaticUnpack returns, passing through the setter's null
		/// check, rather than being unpacked into the existing label.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			Target = TaggedLabelBase.StaticUnpack(reader);
		}

		/// <summary>
		/// Sums the packed size of each field that Pack writes, so a field added to Pack must be
		/// added here too.
		/// </summary>
		public Int32 GetByteLength()
		{
			Int32 _size = 0;
			_size += Target.GetByteLength();
			return _size;
		}

		/// <summary>
		/// Assigns Target.Clone() rather than the same reference. The cast is needed because the
		/// label's Clone is not typed as TaggedLabelBase.
		/// </summary>
		public GetOltPortLinkRulesRequest Clone()
		{
			GetOltPortLinkRulesRequest _ret = new GetOltPortLinkRulesRequest();
			_ret.Target = (TaggedLabelBase)Target.Clone();
			return _ret;
		}
		Object ICloneable.Clone()
	    {
		    return Clone();
	    }
		/// <summary>
		/// Builds the Set and Delete responses from this request by carrying over a clone of
		/// Target, their only shared field. The descriptor's request converters call these.
		/// </summary>
		public SetOltPortLinkRulesResponse ToSetResponse()
		{
			SetOltPortLinkRulesResponse _ret = new SetOltPortLinkRulesResponse();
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

	/// <summary>
	/// Response to the get: Target identifies the port or link, and Param holds the rule parameters
	/// returned for it.
	/// </summary>
	public sealed class GetOltPortLinkRulesResponse : PackableBase, IMessageResponse, ICloneable, IEquatable<GetOltPortLinkRulesResponse>
	{
		TaggedLabelBase target;
		OltGlobalRuleParams param;

		/// <summary>
		/// Both fields start non-null and both setters reject null, so every member can use them
		/// without a check.
		/// </summary>
		public GetOltPortLinkRulesResponse()
		{
			target = new TaggedLabelUnknown();
			param = new OltGlobalRuleParams();
		}

		public TaggedLabelBase Target
		{ get { return target; } set { if (value == null) throw new ArgumentNullException(); target = value; } }
		public OltGlobalRuleParams Param
		{ get { return param; } set { if (value == null) throw new ArgumentNullException(); param = value; } }

		UInt16 IMessagePart.MessageID { get { return 399; } }

		public bool Equals(GetOltPortLinkRulesResponse other)
		{
			if (other == null) return false;
			return Target.Equals(other.Target) &&
					Param.Equals(other.Param);
		}

		/// <summary>
		/// The wire order is Target then Param. Unpack reads in the same order and GetByteLength
		/// sums the same two parts, so all three must change together.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			Target.Pack(writer);
			Param.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			Target = TaggedLabelBase.StaticUnpack(reader);
			// Unlike Target, Param is unpacked in place into the object the constructor built or
			// that was last set.
			Param.Unpack(reader);
		}

		public Int32 GetByteLength()
		{
			Int32 _size = 0;
			_size += Target.GetByteLength();
			_size += Param.GetByteLength();
			return _size;
		}

		public GetOltPortLinkRulesResponse Clone()
		{
			GetOltPortLinkRulesResponse _ret = new GetOltPortLinkRulesResponse();
			_ret.Target = (TaggedLabelBase)Target.Clone();
			_ret.Param = Param.Clone();
			return _ret;
		}
		Object ICloneable.Clone()
	    {
		    return Clone();
	    }
		/// <summary>
		/// Turns the fetched rules into a Set or Delete request for the same Target, with a cloned
		/// Param. The descriptor's response converters call these.
		/// </summary>
		public SetOltPortLinkRulesRequest ToSetRequest()
		{
			SetOltPortLinkRulesRequest _ret = new SetOltPortLinkRulesRequest();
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
    /// Metadata for the get-rules message: the request and response types, names and category, the
    /// converters to the Set and Delete forms, and the field descriptors used to read and write
    /// fields.
    /// </summary>
    internal sealed class GetOltPortLinkRulesDescriptor : MessageDescriptor
    {
		/// <summary>
		/// Target accessor shared by all six Get, Set and Delete request and response types. The
		/// tests run in a fixed order and the first matching type wins. Since the Get and Set
		/// classes here are sealed, the test amounts to an exact type match for them.
		/// </summary>
		private class TargetIDFieldDescriptor : FieldDescriptor<TaggedLabelBase>
		{
			public override String ShortName
			{
				get { return "Target"; }
			}
			public override String LongName
			{
				get { return "Target"; }
			}
			public override String Description
			{
				get { return "OLT port/OLT link to which the rules apply"; }
			}
			public override TaggedLabelBase GetValue(object parent)
			{
				// A null parent throws ArgumentNullException; a type outside the list reaches the
				// ArgumentException at the end.
				if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetOltPortLinkRulesRequest).IsAssignableFrom(parent.GetType()))
				{ return ((GetOltPortLinkRulesRequest)parent).Target; }
                if (parent != null && typeof(GetOltPortLinkRulesResponse).IsAssignableFrom(parent.GetType()))
				{ return ((GetOltPortLinkRulesResponse)parent).Target; }
                if (parent != null && typeof(SetOltPortLinkRulesRequest).IsAssignableFrom(parent.GetType()))
				{ return ((SetOltPortLinkRulesRequest)parent).Target; }
                if (parent != null && typeof(SetOltPortLinkRulesResponse).IsAssignableFrom(parent.GetType()))
				{ return ((SetOltPortLinkRulesResponse)parent).Target; }
                if (parent != null && typeof(DeleteOltPortLinkRulesRequest).IsAssignableFrom(parent.GetType()))
				{ return ((DeleteOltPortLinkRulesRequest)parent).Target; }
                if (parent != null && typeof(DeleteOltPortLinkRulesResponse).IsAssignableFrom(parent.GetType()))
				{ return ((DeleteOltPortLinkRulesResponse)parent).Target; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// Assigns through each type's Target property, so for the Get and Set types a null
			/// value throws ArgumentNullException from the setter.
			/// </summary>
			public override void SetValue(object parent, TaggedLabelBase value)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetOltPortLinkRulesRequest).IsAssignableFrom(parent.GetType()))
				{ ((GetOltPortLinkRulesRequest)parent).Target = value; return; }
                if (parent != null && typeof(GetOltPortLinkRulesResponse).IsAssignableFrom(parent.GetType()))
				{ ((GetOltPortLinkRulesResponse)parent).Target = value; return; }
                if (parent != null && typeof(SetOltPortLinkRulesRequest).IsAssignableFrom(parent.GetType()))
				{ ((SetOltPortLinkRulesRequest)parent).Target = value; return; }
                if (parent != null && typeof(SetOltPortLinkRulesResponse).IsAssignableFrom(parent.GetType()))
				{ ((SetOltPortLinkRulesResponse)parent).Target = value; return; }
                if (parent != null && typeof(DeleteOltPortLinkRulesRequest).IsAssignableFrom(parent.GetType()))
				{ ((DeleteOltPortLinkRulesRequest)parent).Target = value; return; }
                if (parent != null && typeof(DeleteOltPortLinkRulesResponse).IsAssignableFrom(parent.GetType()))
				{ ((DeleteOltPortLinkRulesResponse)parent).Target = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		/// <summary>
		/// Param is handled only for the three types that carry a rule body: the Get response and
		/// the Set and Delete requests. Passing any of the other three, such as a Get request,
		/// throws ArgumentException.
		/// </summary>
		private class ParamResponseFieldDescriptor : FieldDescriptor<OltGlobalRuleParams>
		{
			public override String ShortName
			{
				get { return "Param"; }
			}
			public override String LongName
			{
				get { return "Param"; }
			}
			public override String Description
			{
				get { return "Rule parameters body"; }
			}
			public override OltGlobalRuleParams GetValue(object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetOltPortLinkRulesResponse).IsAssignableFrom(parent.GetType()))
				{ return ((GetOltPortLinkRulesResponse)parent).Param; }
                if (parent != null && typeof(SetOltPortLinkRulesRequest).IsAssignableFrom(parent.GetType()))
				{ return ((SetOltPortLinkRulesRequest)parent).Param; }
                if (parent != null && typeof(DeleteOltPortLinkRulesRequest).IsAssignableFrom(parent.GetType()))
				{ return ((DeleteOltPortLinkRulesRequest)parent).Param; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(object parent, OltGlobalRuleParams value)
			{
				if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetOltPortLinkRulesResponse).IsAssignableFrom(parent.GetType()))
				{ ((GetOltPortLinkRulesResponse)parent).Param = value; return; }
                if (parent != null && typeof(SetOltPortLinkRulesRequest).IsAssignableFrom(parent.GetType()))
				{ ((SetOltPortLinkRulesRequest)parent).Param = value; return; }
                if (parent != null && typeof(DeleteOltPortLinkRulesRequest).IsAssignableFrom(parent.GetType()))
				{ ((DeleteOltPortLinkRulesRequest)parent).Param = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

        public override Type RequestType { get { return typeof(GetOltPortLinkRulesRequest); } }
        public override Type ResponseType { get { return typeof(GetOltPortLinkRulesResponse); } }

        public override UInt16 MessageID { get { return 399; } }
        public override String ShortName { get { return "GetOltPortLinkRules"; } }
        public override String LongName { get { return "Get OLT Port/Link Rules"; } }
        public override String Description { get { return "Manage OLT rules per port/link"; } }

        public override ICategory Category { get { return Categories.Classification; } }

        /// <summary>
        /// Each converter pairs a display name and a target message ID with one of the static
        /// adapters below; 400 matches the MessageID of the Set types. Request converters map a Get
        /// request to Set and Delete responses, and response converters map a Get response to Set
        /// and Delete requests.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        { get {
            var conv = new IMessageConverter[]
            {
				new MessageConverter<GetOltPortLinkRulesRequest,SetOltPortLinkRulesResponse>("To Set OLT Port/Link Rules Response",400, ToSetResponse),
				new MessageConverter<GetOltPortLinkRulesRequest,DeleteOltPortLinkRulesResponse>("To Delete OLT Port/Link Rules Response",401, ToDeleteResponse),
			}; return conv; } }
        public override IEnumerable<IMessageConverter> ResponseConverters
        { get {
            var conv = new IMessageConverter[]
            {
				new MessageConverter<GetOltPortLinkRulesResponse,SetOltPortLinkRulesRequest>("To Set OLT Port/Link Rules Request",400, ToSetRequest),
				new MessageConverter<GetOltPortLinkRulesResponse,DeleteOltPortLinkRulesRequest>("To Delete OLT Port/Link Rules Request",401, ToDeleteRequest),
			}; return conv; } }

		/// <summary>
		/// Static wrappers that give the converters a delegate from source to result; each calls
		/// the source object's own To method.
		/// </summary>
		private static SetOltPortLinkRulesResponse ToSetResponse(GetOltPortLinkRulesRequest source) { return source.ToSetResponse(); }
		private static DeleteOltPortLinkRulesResponse ToDeleteResponse(GetOltPortLinkRulesRequest source) { return source.ToDeleteResponse(); }
		private static SetOltPortLinkRulesRequest ToSetRequest(GetOltPortLinkRulesResponse source) { return source.ToSetRequest(); }
		private static DeleteOltPortLinkRulesRequest ToDeleteRequest(GetOltPortLinkRulesResponse source) { return source.ToDeleteRequest(); }

        /// <summary>
        /// GetAllFields is the union of the request and response fields. Only Target is listed as
        /// an ID field, matching the field SendResult compares, while Param appears only with the
        /// response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			var fields = new IFieldDescriptor[]
			{
				new TargetIDFieldDescriptor(),
				new ParamResponseFieldDescriptor(),
			};
			return fields;
		}

		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			var fields = new IFieldDescriptor[]
			{
				new TargetIDFieldDescriptor(),
			};
			return fields;
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			var fields = new IFieldDescriptor[]
			{
				new TargetIDFieldDescriptor(),
			};
			return fields;
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			var fields = new IFieldDescriptor[]
			{
				new TargetIDFieldDescriptor(),
				new ParamResponseFieldDescriptor(),
			};
			return fields;
		}
    }
}
