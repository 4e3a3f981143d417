using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

// This file was automatically generated. Do not modify.

namespace Ixnedex.Host.Messages.Tip
{
	// Get OLT Port/Link Rules
	// 
	// Request base class
	// 
	public class GetOltPortLinkRulesRequestBase : PackableNotifyBase, IEquatable<GetOltPortLinkRulesRequestBase>
	{
		/// <summary>
		/// Never null: the default constructor sets a placeholder label and the setter rejects
		/// null.
		/// </summary>
		private TaggedLabelBase target;

		// The default constructor
		public GetOltPortLinkRulesRequestBase()
		{
			target = new TaggedLabelUnknown();
		}

		// Constructor that initalizes all fields. 
		public GetOltPortLinkRulesRequestBase(TaggedLabelBase target) : this()
		{
			Target = target;
		}

		// Target: OLT port/OLT link to which the rules apply
		public TaggedLabelBase Target
		{
			get
			{
				return target;
			}

			set
			{
				// Assigning the current value returns early, so no PropertyChanged is raised. The
				// field is never null, so this check cannot let a null through to the null check
				// below.
				if (value == Target)
					return;

				if (value == null)
					throw new ArgumentNullException();

				target = value;
				// The event name must match the property name for any data binding that listens to
				// it.
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}

		// Returns whether or not both messages are equal.
		public bool Equals(GetOltPortLinkRulesRequestBase other)
		{
			if ((object)other == null) return false;
			return
				Target.Equals(other.Target);
		}

		// Writes a GetOltPortLinkRulesRequestBase to a binary writer.
		public override void Pack(BinaryWriter writer)
		{
			Target.Pack(writer);
		}

		// Unpacks a GetOltPortLinkRulesRequestBase from a binary reader.
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// StaticUnpack builds a new label, with its concrete type read from the stream.
				// Assigning it through the setter raises PropertyChanged.
				Target = TaggedLabelBase.StaticUnpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				// Adds this field's name to the inner failure path, so the error shows which
				// nested field could not be read.
				throw new MessageUnpackException(@"Target", ex.FailurePath);
			}
		}

		// Returns how many bytes a GetOltPortLinkRulesRequestBase will take
		//  when packed.
		public virtual int GetByteLength()
		{
			int retr = 0;
			// This must cover exactly what Pack writes. The label's size depends on its concrete
			// type.
			retr += Target.GetByteLength();
			return retr;
		}
	}

	// This class is the same as GetOltPortLinkRulesRequestBase and adds
	//  Get Successful Response.
	public class GetOltPortLinkRulesRequest : GetOltPortLinkRulesRequestBase, 
		IMessageRequest, IEquatable<GetOltPortLinkRulesRequest>, ICloneable
	{

		// The default constructor
		public GetOltPortLinkRulesRequest() : base()
		{

		}

		// Constructor that initalizes all fields. 
		public GetOltPortLinkRulesRequest(TaggedLabelBase target) : base(target)
		{

		}

		/// <summary>
		/// This GetOltPortLinkRules message ID.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 399; } } 

		/// <summary>
		/// Class representing the results of sending a GetOltPortLinkRulesRequest message.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
				// Only Target is checked, because it is the sole ID field. A successful reply for
				// a different port or link throws here instead of being returned.
				if (IsSuccess && !Request.Target.Equals(Response.Target))
					throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
			}

			/// <summary>
			/// The request that was sent.
			/// </summary>
			public new GetOltPortLinkRulesRequest Request { get { return (GetOltPortLinkRulesRequest)base.Request; } }

			/// <summary>
			/// The response from the OLT. May be null if the result is not successful
			/// </summary>
			public new GetOltPortLinkRulesResponse Response { get { return (GetOltPortLinkRulesResponse)base.Response; } }
		}

		/// <summary>
		/// Send a message to an olt, returning a result.
		/// </summary>
		/// <param name="olt">The OLT to communicate with.</param>
		/// <returns>
		/// A <see cref="SendResult"/> object representing the send result.
		/// </returns>
		public SendResult TrySend(OltCommunication olt)
		{
			// A fresh response object is passed in for the connection to fill.
			return new SendResult(olt.Send(this, new GetOltPortLinkRulesResponse()));
		}

		/// <summary>
		/// Send a message to an olt, throwing an exception if the
		/// message could not be sent or another error was encountered.
		/// </summary>
		/// <param name="olt">The OLT to communicate with.</param>
		/// <returns>
		/// A <see cref="SendResult"/> object representing the send result.
		/// </returns>
		public SendResult Send(OltCommunication olt)
		{
			SendResult retr = TrySend(olt);
			// TrySend never throws for an error reply. This step turns a failed result into an
			// exception.
			retr.ThrowErrorExceptions();
			return retr;
		}

		/// <summary>
		/// Send a message to an olt with a timeout, returning a result.
		/// </summary>
		/// <param name="olt">The OLT to communicate with.</param>
		/// <returns>
		/// A <see cref="SendResult"/> object representing the send result.
		/// </returns>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetOltPortLinkRulesResponse(), timeout));
		}

		/// <summary>
		/// Send a message to an olt with a timeout, throwing an exception if the
		/// message could not be sent or another error was encountered.
		/// </summary>
		/// <param name="olt">The OLT to communicate with.</param>
		/// <returns>
		/// A <see cref="SendResult"/> object representing the send result.
		/// </returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult retr = TrySend(olt, timeout);
			retr.ThrowErrorExceptions();
			return retr;
		}

		/// <summary>
		/// Send a message to an olt with a timeout in milliseconds, returning a result.
		/// </summary>
		/// <param name="olt">The OLT to communicate with.</param>
		/// <returns>
		/// A <see cref="SendResult"/> object representing the send result.
		/// </returns>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetOltPortLinkRulesResponse(), timeoutMs));
		}

		/// <summary>
		/// Send a message to an olt with a timeout in milliseconds, throwing an exception if the
		/// message could not be sent or another error was encountered.
		/// </summary>
		/// <param name="olt">The OLT to communicate with.</param>
		/// <returns>
		/// A <see cref="SendResult"/> object representing the send result.
		/// </returns>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult retr = TrySend(olt, timeoutMs);
			retr.ThrowErrorExceptions();
			return retr;
		}


		// Returns whether or not both messages are equal.
		public bool Equals(GetOltPortLinkRulesRequest other)
		{
			if ((object)other == null) return false;

			return base.Equals(other);
		}

		// Writes a GetOltPortLinkRulesRequest to a binary writer.
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		// Unpacks a GetOltPortLinkRulesRequest from a binary reader.
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		// Returns how many bytes a GetOltPortLinkRulesRequest will take
		//  when packed.
		public override int GetByteLength()
		{
			int retr = base.GetByteLength();
			return retr;
		}

		public GetOltPortLinkRulesRequest Clone()
		{
			GetOltPortLinkRulesRequest retr = new GetOltPortLinkRulesRequest();

			// Deep copy: the clone shares no label instance with this request.
			retr.Target = (TaggedLabelBase)Target.Clone();

			return retr;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		/// <summary>
		/// Only Target carries over, because the request has no Param. A response built from this
		/// has a default Param.
		/// </summary>
		public SetOltPortLinkRulesResponse ToSetResponse()
		{
			SetOltPortLinkRulesResponse retr = new SetOltPortLinkRulesResponse();

			retr.Target = (TaggedLabelBase)Target.Clone();

			return retr;
		}
		public DeleteOltPortLinkRulesResponse ToDeleteResponse()
		{
			DeleteOltPortLinkRulesResponse retr = new DeleteOltPortLinkRulesResponse();

			retr.Target = (TaggedLabelBase)Target.Clone();

			return retr;
		}
	}



	// Get OLT Port/Link Rules
	// 
	// Response base class
	// 
	public class GetOltPortLinkRulesResponseBase : PackableNotifyBase, IEquatable<GetOltPortLinkRulesResponseBase>
	{
		private TaggedLabelBase target;
		private OltGlobalRuleParams param;

		// The default constructor
		public GetOltPortLinkRulesResponseBase()
		{
			target = new TaggedLabelUnknown();
			// Param is built once here. Unpack then fills this same instance instead of replacing
			// it.
			param = new OltGlobalRuleParams();
		}

		// Constructor that initalizes all fields. 
		public GetOltPortLinkRulesResponseBase(TaggedLabelBase target, OltGlobalRuleParams param) : this()
		{
			Target = target;
			// Target is set before Param, so each setter's own null check applies. Either argument
			// being null throws ArgumentNullException.
			Param = param;
		}

		// Target: OLT port/OLT link to which the rules apply
		public TaggedLabelBase Target
		{
			get
			{
				return target;
			}

			set
			{
				if (value == Target)
					return;

				if (value == null)
					throw new ArgumentNullException();

				target = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}

		// Param: Rule parameters body
		public OltGlobalRuleParams Param
		{
			get
			{
				return param;
			}

			set
			{
				// Same rule as Target: assigning the same value raises no event, and null throws.
				if (value == Param)
					return;

				if (value == null)
					throw new ArgumentNullException();

				param = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Param"));
			}
		}

		// Returns whether or not both messages are equal.
		public bool Equals(GetOltPortLinkRulesResponseBase other)
		{
			if ((object)other == null) return false;
			return
				Target.Equals(other.Target)
			 && Param.Equals(other.Param);
		}

		// Writes a GetOltPortLinkRulesResponseBase to a binary writer.
		public override void Pack(BinaryWriter writer)
		{
			Target.Pack(writer);
			// Order on the wire is Target, then Param. Unpack and GetByteLength must keep this
			// same order.
			Param.Pack(writer);
		}

		// Unpacks a GetOltPortLinkRulesResponseBase from a binary reader.
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				Target = TaggedLabelBase.StaticUnpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException(@"Target", ex.FailurePath);
			}
			try
			{
				// Param is filled in place and never passes through the setter, so unpacking
				// raises PropertyChanged for Target but not for Param. A failure here can leave
				// Param partly overwritten.
				Param.Unpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException(@"Param", ex.FailurePath);
			}
		}

		// Returns how many bytes a GetOltPortLinkRulesResponseBase will take
		//  when packed.
		public virtual int GetByteLength()
		{
			int retr = 0;
			retr += Target.GetByteLength();
			retr += Param.GetByteLength();
			return retr;
		}
	}

	// This class is the same as GetOltPortLinkRulesResponseBase and adds
	//  Get Successful Response.
	public class GetOltPortLinkRulesResponse : GetOltPortLinkRulesResponseBase, 
		IMessageResponse, IEquatable<GetOltPortLinkRulesResponse>, ICloneable
	{

		// The default constructor
		public GetOltPortLinkRulesResponse() : base()
		{

		}

		/// <summary>
		/// This GetOltPortLinkRules message ID.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 399; } } 

		// Returns whether or not both messages are equal.
		public bool Equals(GetOltPortLinkRulesResponse other)
		{
			if ((object)other == null) return false;

			return base.Equals(other);
		}

		// Writes a GetOltPortLinkRulesResponse to a binary writer.
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		// Unpacks a GetOltPortLinkRulesResponse from a binary reader.
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		// Returns how many bytes a GetOltPortLinkRulesResponse will take
		//  when packed.
		public override int GetByteLength()
		{
			int retr = base.GetByteLength();
			return retr;
		}

		public GetOltPortLinkRulesResponse Clone()
		{
			GetOltPortLinkRulesResponse retr = new GetOltPortLinkRulesResponse();

			retr.Target = (TaggedLabelBase)Target.Clone();
			// Param and Target are both deep copies, so editing the clone never changes this
			// response.
			retr.Param = Param.Clone();

			return retr;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		/// <summary>
		/// Turns a read-back result into a set request with the same values, so rules read from one
		/// target can be written again.
		/// </summary>
		public SetOltPortLinkRulesRequest ToSetRequest()
		{
			SetOltPortLinkRulesRequest retr = new SetOltPortLinkRulesRequest();

			retr.Target = (TaggedLabelBase)Target.Clone();
			retr.Param = Param.Clone();

			return retr;
		}
		public DeleteOltPortLinkRulesRequest ToDeleteRequest()
		{
			DeleteOltPortLinkRulesRequest retr = new DeleteOltPortLinkRulesRequest();

			retr.Target = (TaggedLabelBase)Target.Clone();
			// The delete request carries Param as well as Target, so whatever rules were just read
			// go into it.
			retr.Param = Param.Clone();

			return retr;
		}
	}



	// Descriptor for Get OLT Port/Link Rules
	internal class GetOltPortLinkRulesDescriptor : MessageDescriptor
	{
		public GetOltPortLinkRulesDescriptor() : base(
				typeof(GetOltPortLinkRulesRequest),
				typeof(GetOltPortLinkRulesResponse),
				399,
				"GetOltPortLinkRules",
				"Get OLT Port/Link Rules",
				"Manage OLT rules per port/link",
				Categories.Classification)
		{
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]
				{

					new MessageConverter<GetOltPortLinkRulesRequest, SetOltPortLinkRulesResponse>(
						@"Set OLT Port/Link Rules Response", 400,
						new MessagePartConverter<GetOltPortLinkRulesRequest, SetOltPortLinkRulesResponse>(ToSetResponse)),

					new MessageConverter<GetOltPortLinkRulesRequest, DeleteOltPortLinkRulesResponse>(
						@"Delete OLT Port/Link Rules Response", 401,
						new MessagePartConverter<GetOltPortLinkRulesRequest, DeleteOltPortLinkRulesResponse>(ToDeleteResponse)),

				};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{

					new MessageConverter<GetOltPortLinkRulesResponse, SetOltPortLinkRulesRequest>(
						@"Set OLT Port/Link Rules Request", 400,
						new MessagePartConverter<GetOltPortLinkRulesResponse, SetOltPortLinkRulesRequest>(ToSetRequest)),

					new MessageConverter<GetOltPortLinkRulesResponse, DeleteOltPortLinkRulesRequest>(
						@"Delete OLT Port/Link Rules Request", 401,
						new MessagePartConverter<GetOltPortLinkRulesResponse, DeleteOltPortLinkRulesRequest>(ToDeleteRequest)),

				};
			}
		}

		private static SetOltPortLinkRulesResponse ToSetResponse(GetOltPortLinkRulesRequest source)
		{
			return source.ToSetResponse();
		}
		private static DeleteOltPortLinkRulesResponse ToDeleteResponse(GetOltPortLinkRulesRequest source)
		{
			return source.ToDeleteResponse();
		}

		private static SetOltPortLinkRulesRequest ToSetRequest(GetOltPortLinkRulesResponse source)
		{
			return source.ToSetRequest();
		}
		private static DeleteOltPortLinkRulesRequest ToDeleteRequest(GetOltPortLinkRulesResponse source)
		{
			return source.ToDeleteRequest();
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOltPortLinkRules_IDField_TargetFieldDescriptor(), 
				new GetOltPortLinkRules_Response_ParamFieldDescriptor(), 
			};
		}
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOltPortLinkRules_IDField_TargetFieldDescriptor(), 
			};
		}
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOltPortLinkRules_IDField_TargetFieldDescriptor(), 
			};
		}
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOltPortLinkRules_IDField_TargetFieldDescriptor(), 
				new GetOltPortLinkRules_Response_ParamFieldDescriptor(), 
			};
		}
	}
	// Descriptor for Target field of Get OLT Port/Link Rules
	internal class GetOltPortLinkRules_IDField_TargetFieldDescriptor : FieldDescriptor<TaggedLabelBase, GetOltPortLinkRulesRequestBase, GetOltPortLinkRulesResponseBase>
	{
		public GetOltPortLinkRules_IDField_TargetFieldDescriptor() : base(
			@"Target",
			@"Target",
			@"OLT port/OLT link to which the rules apply")
		{
		}

		public override TaggedLabelBase GetValue(GetOltPortLinkRulesRequestBase parent)
		{
			return parent.Target;
		}

		/// <summary>
		/// One descriptor serves both request and response, so it has get and set methods for each
		/// parent type.
		/// </summary>
		public override void SetValue(GetOltPortLinkRulesRequestBase parent, TaggedLabelBase value)
		{
			parent.Target = value;
		}

		public override TaggedLabelBase GetValue(GetOltPortLinkRulesResponseBase parent)
		{
			return parent.Target;
		}

		public override void SetValue(GetOltPortLinkRulesResponseBase parent, TaggedLabelBase value)
		{
			parent.Target = value;
		}
	}
	// Descriptor for Param field of Get OLT Port/Link Rules
	internal class GetOltPortLinkRules_Response_ParamFieldDescriptor : FieldDescriptor<OltGlobalRuleParams, GetOltPortLinkRulesResponseBase>
	{
		public GetOltPortLinkRules_Response_ParamFieldDescriptor() : base(
			@"Param",
			@"Param",
			@"Rule parameters body")
		{
		}

		public override OltGlobalRuleParams GetValue(GetOltPortLinkRulesResponseBase parent)
		{
			return parent.Param;
		}

		public override void SetValue(GetOltPortLinkRulesResponseBase parent, OltGlobalRuleParams value)
		{
			parent.Param = value;
		}
	}
}
