#region using directives

using System;
using System.IO;
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

#endregion

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// GetOltRstpPassThroughLegacyDescriptor provides a general description of GetOltRstpPassThroughLegacyRequest, GetOltRstpPassThroughLegacyResponse, and related objects including packing/unpacking and variable/enumeration naming.
	/// </summary>
	internal sealed class GetOltRstpPassThroughLegacyDescriptor : MessageDescriptor
	{
		// Private class defining the target ID field.
		private class TargetIDFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.PortLabel>
		{
			public TargetIDFieldDescriptor() : base()
			{}
			
			public override string ShortName { get { return "Target"; } }
			public override string LongName { get { return "Target"; } }
			public override string Description { get { return "Target OLT port"; } }
			
			public override Ixnedex.Host.Messages.Tip.Structures.PortLabel GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				// The null check already ran, so the repeated parent != null tests always pass.
				// Dispatch is by runtime type across the four RSTP legacy message classes. Any
				// other type throws ArgumentException.
				if (parent != null && typeof(GetOltRstpPassThroughLegacyRequest).IsAssignableFrom(parent.GetType()))
					return ((GetOltRstpPassThroughLegacyRequest)parent).Target;
				else if (parent != null && typeof(GetOltRstpPassThroughLegacyResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOltRstpPassThroughLegacyResponse)parent).Target;
				else if (parent != null && typeof(SetOltRstpPassThroughLegacyRequest).IsAssignableFrom(parent.GetType()))
					return ((SetOltRstpPassThroughLegacyRequest)parent).Target;
				else if (parent != null && typeof(SetOltRstpPassThroughLegacyResponse).IsAssignableFrom(parent.GetType()))
					return ((SetOltRstpPassThroughLegacyResponse)parent).Target;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
			
			public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.PortLabel value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				// Assignment goes through each message's Target setter, so a null value throws
				// ArgumentNullException there.
				if (parent != null && typeof(GetOltRstpPassThroughLegacyRequest).IsAssignableFrom(parent.GetType()))
					((GetOltRstpPassThroughLegacyRequest)parent).Target = value;
				else if (parent != null && typeof(GetOltRstpPassThroughLegacyResponse).IsAssignableFrom(parent.GetType()))
					((GetOltRstpPassThroughLegacyResponse)parent).Target = value;
				else if (parent != null && typeof(SetOltRstpPassThroughLegacyRequest).IsAssignableFrom(parent.GetType()))
					((SetOltRstpPassThroughLegacyRequest)parent).Target = value;
				else if (parent != null && typeof(SetOltRstpPassThroughLegacyResponse).IsAssignableFrom(parent.GetType()))
					((SetOltRstpPassThroughLegacyResponse)parent).Target = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		
		// Private class defining the param response field.
		private class ParamResponseFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.PassThroughParams>
		{
			public ParamResponseFieldDescriptor() : base()
			{}
			
			public override string ShortName { get { return "Param"; } }
			public override string LongName { get { return "Param"; } }
			public override string Description { get { return "RSTP configuration parameters"; } }
			
			public override Ixnedex.Host.Messages.Tip.Structures.PassThroughParams GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				// Only the read response and the write request hold Param. The read request and
				// write acknowledgement fall through and throw.
				if (parent != null && typeof(GetOltRstpPassThroughLegacyResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOltRstpPassThroughLegacyResponse)parent).Param;
				else if (parent != null && typeof(SetOltRstpPassThroughLegacyRequest).IsAssignableFrom(parent.GetType()))
					return ((SetOltRstpPassThroughLegacyRequest)parent).Param;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
			
			public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.PassThroughParams value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				// Routes through the Param setter, which rejects null.
				if (parent != null && typeof(GetOltRstpPassThroughLegacyResponse).IsAssignableFrom(parent.GetType()))
					((GetOltRstpPassThroughLegacyResponse)parent).Param = value;
				else if (parent != null && typeof(SetOltRstpPassThroughLegacyRequest).IsAssignableFrom(parent.GetType()))
					((SetOltRstpPassThroughLegacyRequest)parent).Param = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		
		public override Type RequestType { get { return typeof(GetOltRstpPassThroughLegacyRequest); } }
		public override Type ResponseType { get { return typeof(GetOltRstpPassThroughLegacyResponse); } }
		/// <summary>
		/// 240 is the read id. The write pair uses 241, and the converters point to each other by
		/// these numbers.
		/// </summary>
		public override UInt16 MessageID { get { return 240; } }
		public override string ShortName { get { return "GetOltRstpPassThroughLegacy"; } }
		public override string LongName { get { return "Get OLT RSTP Pass Through (Legacy)"; } }
		public override string Description { get { return "OLT port RSTP pass-through configuration"; } }
		public override ICategory Category { get { return Categories.Rstp; } }
		
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// The converter id 241 is the Set message number. A read request can be turned
				// into the acknowledgement a write would produce, since both carry only the Target
				// port.
				return new IMessageConverter[]{new MessageConverter<GetOltRstpPassThroughLegacyRequest, SetOltRstpPassThroughLegacyResponse>("To Set OLT RSTP Pass Through (Legacy) Response", 241, ToSetResponse)};
			}
		}
		
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// A read reply carries Target and Param, exactly the fields a write request needs.
				// Converting it lets the current configuration be sent back as id 241.
				return new IMessageConverter[]{new MessageConverter<GetOltRstpPassThroughLegacyResponse, SetOltRstpPassThroughLegacyRequest>("To Set OLT RSTP Pass Through (Legacy) Request", 241, ToSetRequest)};
			}
		}
		
		private static SetOltRstpPassThroughLegacyResponse ToSetResponse(GetOltRstpPassThroughLegacyRequest source)
		{
			return source.ToSetResponse();
		}
		private static SetOltRstpPassThroughLegacyRequest ToSetRequest(GetOltRstpPassThroughLegacyResponse source)
		{
			return source.ToSetRequest();
		}
		
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// The field list order is Target then Param, the same as the packing order.
			return new IFieldDescriptor[]{new TargetIDFieldDescriptor(), new ParamResponseFieldDescriptor()};
		}
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			// Target is the only identifying field. It is the value SendResult requires to match
			// between request and reply.
			return new IFieldDescriptor[]{new TargetIDFieldDescriptor()};
		}
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			// A read request sends only the port. Param appears only in the response field list.
			return new IFieldDescriptor[]{new TargetIDFieldDescriptor()};
		}
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]{new TargetIDFieldDescriptor(), new ParamResponseFieldDescriptor()};
		}
	}
	
	
	/// <summary>
	/// SetOltRstpPassThroughLegacyRequest provides a complete representation of the SetOltRstpPassThroughLegacyRequest data.
	/// </summary>
	public sealed class SetOltRstpPassThroughLegacyRequest : PackableBase, IMessageRequest, IEquatable<SetOltRstpPassThroughLegacyRequest>
	{
		#region Delegates
		/// <summary>A delegate representing a send method.</summary>
		public delegate SendResult SendDelegate(OltCommunication olt);
		/// <summary>A delegate representing a send method with a specified timeout value.</summary>
		public delegate SendResult SendDelegateTimeout(OltCommunication olt, int timeoutMs);
		#endregion
		#region Send Result Subclass
		/// <summary>A subclass to SendMessageResponse for Send.</summary>
		public sealed class SendResult : SendMessageResponse
		{
			/// <summary>
			/// Runs only for a successful send, and throws when the reply names a different port
			/// than the one asked about. A caller therefore never receives a success result whose
			/// Target disagrees with the request. A failed or timed-out send skips the check, so
			/// its Response must not be dereferenced here.
			/// </summary>
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				if (IsSuccess)
					if (!Request.Target.Equals(Response.Target))
						throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
			}
			public new SetOltRstpPassThroughLegacyRequest Request { get { return (SetOltRstpPassThroughLegacyRequest)base.Request; } }
			public new SetOltRstpPassThroughLegacyResponse Response { get { return (SetOltRstpPassThroughLegacyResponse)base.Response; } }
		}
		#endregion
		#region Variables
		private Ixnedex.Host.Messages.Tip.Structures.PortLabel target;
		private Ixnedex.Host.Messages.Tip.Structures.PassThroughParams param;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Creates a new <see cref="SetOltRstpPassThroughLegacyRequest"/> instance.
		/// </summary>
		public SetOltRstpPassThroughLegacyRequest()
		{
			// Both fields start as fresh instances, so Pack, Unpack, Equals and Clone never meet
			// null.
			target = new Ixnedex.Host.Messages.Tip.Structures.PortLabel();
			param = new Ixnedex.Host.Messages.Tip.Structures.PassThroughParams();
		}
		/// <summary>
		/// Creates a new <see cref="SetOltRstpPassThroughLegacyRequest"/> instance.
		/// </summary>
		/// <param name="target">.</param>
		/// <param name="param">.</param>
		public SetOltRstpPassThroughLegacyRequest(Ixnedex.Host.Messages.Tip.Structures.PortLabel target, Ixnedex.Host.Messages.Tip.Structures.PassThroughParams param) : this()
		{
			// Assigned through the properties so a null argument throws instead of being stored.
			// The instances are kept as given, not cloned.
			Target = target;
			Param = param;
		}
		#endregion
		#region Properties

		/// <summary>Target OLT port
		/// </summary>
		public Ixnedex.Host.Messages.Tip.Structures.PortLabel Target
		{
			get { return target; }
			set
			{
				// Rejecting null preserves the invariant that Target is always set. Pack, Equals
				// and GetByteLength rely on it.
				if (value == null)
					throw new ArgumentNullException();
				target = value;
			}
		}

		/// <summary>RSTP configuration parameters
		/// </summary>
		public Ixnedex.Host.Messages.Tip.Structures.PassThroughParams Param
		{
			get { return param; }
			set
			{
				// Same non-null invariant for Param, which Pack and Equals dereference without
				// checks.
				if (value == null)
					throw new ArgumentNullException();
				param = value;
			}
		}
		UInt16 IMessagePart.MessageID { get { return 241; } }
		#endregion
		#region Methods
		/// <summary>
		/// Sends the request using the specified communication parameters.
		/// </summary>
		/// <param name="olt">The olt communication parameters to use.</param>
		/// <returns>A <see cref="SetOltRstpPassThroughLegacyRequest"/>.<see cref="SendResult"/> containing the response if applicable, request information, and other send result data.</returns>
		public SendResult Send(OltCommunication olt)
		{
			// A fresh response object is handed to the transport to be filled. SendResult then
			// checks the port echo and may throw.
			return new SendResult(olt.Send(this, new SetOltRstpPassThroughLegacyResponse()));
		}
		
		/// <summary>
		/// Sends the request using the specified communication parameters and a non-default timeout.
		/// </summary>
		/// <param name="olt">The olt communication parameters to use.</param>
		/// <param name="timeout">The timeout for the send request.</param>
		/// <returns>A <see cref="SetOltRstpPassThroughLegacyRequest"/>.<see cref="SendResult"/> containing the response if applicable, request information, and other send result data.</returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetOltRstpPassThroughLegacyResponse(), timeout));
		}
		
		/// <summary>
		/// Sends the request using the specified communication parameters and a non-default timeout.
		/// </summary>
		/// <param name="olt">The olt communication parameters to use.</param>
		/// <param name="timeoutMs">The timeout for the send request.</param>
		/// <returns>A <see cref="SetOltRstpPassThroughLegacyRequest"/>.<see cref="SendResult"/> containing the response if applicable, request information, and other send result data.</returns>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			// The timeout is given in milliseconds. The TimeSpan overload forwards its own value.
			return new SendResult(olt.Send(this, new SetOltRstpPassThroughLegacyResponse(), timeoutMs));
		}
		
		/// <summary>
		/// Determines whether the specified <see cref="SetOltRstpPassThroughLegacyRequest">SetOltRstpPassThroughLegacyRequest</see> is equal to the current <see cref="Object"/>.
		/// </summary>
		/// <param name="other">The <see cref="SetOltRstpPassThroughLegacyRequest">SetOltRstpPassThroughLegacyRequest</see> to compare with the current <see cref="Object"/>.</param>
		/// <returns><c>true</c> if the specified <see cref="SetOltRstpPassThroughLegacyRequest">SetOltRstpPassThroughLegacyRequest</see> is equal to the current <see cref="Object"/>; otherwise, <c>false</c>.</returns>
		public bool Equals(SetOltRstpPassThroughLegacyRequest other)
		{
			// Returns false for null. Otherwise equality means both the port and the parameters
			// match field by field.
			if ((object)other == null) return false;

			return Target.Equals(other.Target) && Param.Equals(other.Param);
		}
		
		public override void Pack(BinaryWriter writer)
		{
			// Target is written before Param, and Unpack reads in the same order. Reordering
			// either method alone shifts every byte of Param onto the wrong fields, and the host
			// and the OLT must agree on this layout.
			Target.Pack(writer);
			Param.Pack(writer);
		}
		
		public override void Unpack(BinaryReader reader)
		{
			// Unpacks into the existing Target and Param instances rather than replacing them, so
			// both objects must already be non-null. The constructor and the property setters
			// guarantee that.
			Target.Unpack(reader);
			Param.Unpack(reader);
		}
		
		public int GetByteLength()
		{
			// Total packed size is the sum of the parts. For example, a 4-byte Target plus a
			// 6-byte Param gives 10. It must stay in step with what Pack writes, so any field
			// added to Pack has to be added here too.
			int ret = 0;
			ret += Target.GetByteLength();
			ret += Param.GetByteLength();
			return ret;
		}
		
		public SetOltRstpPassThroughLegacyRequest Clone()
		{
			SetOltRstpPassThroughLegacyRequest ret = new SetOltRstpPassThroughLegacyRequest();
			// Deep copies through each part's Clone, so changing the copy cannot alter this
			// request.
			ret.Target = Target.Clone();
			ret.Param = Param.Clone();
			return ret;
		}
		
		object ICloneable.Clone()
		{
			return Clone();
		}
		
		/// <summary>
		/// Converts this <see cref="SetOltRstpPassThroughLegacyRequest">SetOltRstpPassThroughLegacyRequest</see> to its successful <see cref="GetOltRstpPassThroughLegacyResponse">GetOltRstpPassThroughLegacyResponse</see> representation.
		/// </summary>
		/// <returns>A <see cref="GetOltRstpPassThroughLegacyResponse">GetOltRstpPassThroughLegacyResponse</see> with its data populated from this <see cref="SetOltRstpPassThroughLegacyRequest">SetOltRstpPassThroughLegacyRequest</see>.</returns>
		public GetOltRstpPassThroughLegacyResponse ToGetResponse()
		{
			// Clones both parts so the produced read response does not share state with this
			// request.
			GetOltRstpPassThroughLegacyResponse ret = new GetOltRstpPassThroughLegacyResponse();
			ret.Target = Target.Clone();
			ret.Param = Param.Clone();
			return ret;
		}
		#endregion
	}
	
	/// <summary>
	/// SetOltRstpPassThroughLegacyResponse provides a complete representation of the SetOltRstpPassThroughLegacyResponse data.
	/// </summary>
	public sealed class SetOltRstpPassThroughLegacyResponse : PackableBase, IMessageResponse, IEquatable<SetOltRstpPassThroughLegacyResponse>
	{
		#region Variables
		private Ixnedex.Host.Messages.Tip.Structures.PortLabel target;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Creates a new <see cref="SetOltRstpPassThroughLegacyResponse"/> instance.
		/// </summary>
		public SetOltRstpPassThroughLegacyResponse()
		{
			// Starts non-null so Unpack can fill it in place.
			target = new Ixnedex.Host.Messages.Tip.Structures.PortLabel();
		}
		#endregion
		#region Properties

		/// <summary>Target OLT port
		/// </summary>
		public Ixnedex.Host.Messages.Tip.Structures.PortLabel Target
		{
			get { return target; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				target = value;
			}
		}
		UInt16 IMessagePart.MessageID { get { return 241; } }
		#endregion
		#region Methods

		/// <summary>
		/// Determines whether the specified <see cref="SetOltRstpPassThroughLegacyResponse">SetOltRstpPassThroughLegacyResponse</see> is equal to the current <see cref="Object"/>.
		/// </summary>
		/// <param name="other">The <see cref="SetOltRstpPassThroughLegacyResponse">SetOltRstpPassThroughLegacyResponse</see> to compare with the current <see cref="Object"/>.</param>
		/// <returns><c>true</c> if the specified <see cref="SetOltRstpPassThroughLegacyResponse">SetOltRstpPassThroughLegacyResponse</see> is equal to the current <see cref="Object"/>; otherwise, <c>false</c>.</returns>
		public bool Equals(SetOltRstpPassThroughLegacyResponse other)
		{
			// Only Target is compared, because it is the acknowledgement's sole content.
			if ((object)other == null) return false;

			return Target.Equals(other.Target);
		}
		
		public override void Pack(BinaryWriter writer)
		{
			Target.Pack(writer);
		}
		
		public override void Unpack(BinaryReader reader)
		{
			// Reads into the existing Target instance and relies on it being non-null.
			Target.Unpack(reader);
		}
		
		public int GetByteLength()
		{
			int ret = 0;
			ret += Target.GetByteLength();
			return ret;
		}
		
		public SetOltRstpPassThroughLegacyResponse Clone()
		{
			SetOltRstpPassThroughLegacyResponse ret = new SetOltRstpPassThroughLegacyResponse();
			ret.Target = Target.Clone();
			return ret;
		}
		
		object ICloneable.Clone()
		{
			return Clone();
		}
		
		/// <summary>
		/// Converts this <see cref="SetOltRstpPassThroughLegacyResponse">SetOltRstpPassThroughLegacyResponse</see> to its initiating <see cref="GetOltRstpPassThroughLegacyRequest">GetOltRstpPassThroughLegacyRequest</see> representation.
		/// </summary>
		/// <returns>A <see cref="GetOltRstpPassThroughLegacyRequest">GetOltRstpPassThroughLegacyRequest</see> with its data populated from this <see cref="SetOltRstpPassThroughLegacyResponse">SetOltRstpPassThroughLegacyResponse</see>.</returns>
		public GetOltRstpPassThroughLegacyRequest ToGetRequest()
		{
			// Only the port carries over. The read request has no Param to fill.
			GetOltRstpPassThroughLegacyRequest ret = new GetOltRstpPassThroughLegacyRequest();
			ret.Target = Target.Clone();
			return ret;
		}
		#endregion
	}
	
	/// <summary>
	/// SetOltRstpPassThroughLegacyDescriptor provides a general description of SetOltRstpPassThroughLegacyRequest, SetOltRstpPassThroughLegacyResponse, and related objects including packing/unpacking and variable/enumeration naming.
	/// </summary>
	internal sealed class SetOltRstpPassThroughLegacyDescriptor : MessageDescriptor
	{
		// Private class defining the target ID field.
		private class TargetIDFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.PortLabel>
		{
			public TargetIDFieldDescriptor() : base()
			{}
			
			public override string ShortName { get { return "Target"; } }
			public override string LongName { get { return "Target"; } }
			public override string Description { get { return "Target OLT port"; } }
			
			public override Ixnedex.Host.Messages.Tip.Structures.PortLabel GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				// Identical dispatch to the read descriptor's Target field. Both descriptors can
				// address any of the four RSTP legacy message classes.
				if (parent != null && typeof(GetOltRstpPassThroughLegacyRequest).IsAssignableFrom(parent.GetType()))
					return ((GetOltRstpPassThroughLegacyRequest)parent).Target;
				else if (parent != null && typeof(GetOltRstpPassThroughLegacyResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOltRstpPassThroughLegacyResponse)parent).Target;
				else if (parent != null && typeof(SetOltRstpPassThroughLegacyRequest).IsAssignableFrom(parent.GetType()))
					return ((SetOltRstpPassThroughLegacyRequest)parent).Target;
				else if (parent != null && typeof(SetOltRstpPassThroughLegacyResponse).IsAssignableFrom(parent.GetType()))
					return ((SetOltRstpPassThroughLegacyResponse)parent).Target;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
			
			public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.PortLabel value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent != null && typeof(GetOltRstpPassThroughLegacyRequest).IsAssignableFrom(parent.GetType()))
					((GetOltRstpPassThroughLegacyRequest)parent).Target = value;
				else if (parent != null && typeof(GetOltRstpPassThroughLegacyResponse).IsAssignableFrom(parent.GetType()))
					((GetOltRstpPassThroughLegacyResponse)parent).Target = value;
				else if (parent != null && typeof(SetOltRstpPassThroughLegacyRequest).IsAssignableFrom(parent.GetType()))
					((SetOltRstpPassThroughLegacyRequest)parent).Target = value;
				else if (parent != null && typeof(SetOltRstpPassThroughLegacyResponse).IsAssignableFrom(parent.GetType()))
					((SetOltRstpPassThroughLegacyResponse)parent).Target = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		
		// Private class defining the param response field.
		private class ParamResponseFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.PassThroughParams>
		{
			public ParamResponseFieldDescriptor() : base()
			{}
			
			public override string ShortName { get { return "Param"; } }
			public override string LongName { get { return "Param"; } }
			public override string Description { get { return "RSTP configuration parameters"; } }
			
			public override Ixnedex.Host.Messages.Tip.Structures.PassThroughParams GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				// Param exists only on the read response and the write request. Other parent types
				// throw ArgumentException.
				if (parent != null && typeof(GetOltRstpPassThroughLegacyResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOltRstpPassThroughLegacyResponse)parent).Param;
				else if (parent != null && typeof(SetOltRstpPassThroughLegacyRequest).IsAssignableFrom(parent.GetType()))
					return ((SetOltRstpPassThroughLegacyRequest)parent).Param;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
			
			public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.PassThroughParams value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent != null && typeof(GetOltRstpPassThroughLegacyResponse).IsAssignableFrom(parent.GetType()))
					((GetOltRstpPassThroughLegacyResponse)parent).Param = value;
				else if (parent != null && typeof(SetOltRstpPassThroughLegacyRequest).IsAssignableFrom(parent.GetType()))
					((SetOltRstpPassThroughLegacyRequest)parent).Param = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		
		public override Type RequestType { get { return typeof(SetOltRstpPassThroughLegacyRequest); } }
		public override Type ResponseType { get { return typeof(SetOltRstpPassThroughLegacyResponse); } }
		/// <summary>
		/// The write id is 241. It must equal the MessageID both message classes report.
		/// </summary>
		public override UInt16 MessageID { get { return 241; } }
		public override string ShortName { get { return "SetOltRstpPassThroughLegacy"; } }
		public override string LongName { get { return "Set OLT RSTP Pass Through (Legacy)"; } }
		public override string Description { get { return "OLT port RSTP pass-through configuration"; } }
		public override ICategory Category { get { return Categories.Rstp; } }
		
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// Converts to id 240. A write request already holds Target and Param, so it
				// doubles as the reply a read would return for that port.
				return new IMessageConverter[]{new MessageConverter<SetOltRstpPassThroughLegacyRequest, GetOltRstpPassThroughLegacyResponse>("To Get OLT RSTP Pass Through (Legacy) Response", 240, ToGetResponse)};
			}
		}
		
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// A write acknowledgement only has Target. That is all a read request needs, so it
				// converts to id 240.
				return new IMessageConverter[]{new MessageConverter<SetOltRstpPassThroughLegacyResponse, GetOltRstpPassThroughLegacyRequest>("To Get OLT RSTP Pass Through (Legacy) Request", 240, ToGetRequest)};
			}
		}
		
		private static GetOltRstpPassThroughLegacyResponse ToGetResponse(SetOltRstpPassThroughLegacyRequest source)
		{
			return source.ToGetResponse();
		}
		private static GetOltRstpPassThroughLegacyRequest ToGetRequest(SetOltRstpPassThroughLegacyResponse source)
		{
			return source.ToGetRequest();
		}
		
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]{new TargetIDFieldDescriptor(), new ParamResponseFieldDescriptor()};
		}
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]{new TargetIDFieldDescriptor()};
		}
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			// A write request carries both fields, while its response echoes just Target. This is
			// the mirror image of the read descriptor's lists.
			return new IFieldDescriptor[]{new TargetIDFieldDescriptor(), new ParamResponseFieldDescriptor()};
		}
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]{new TargetIDFieldDescriptor()};
		}
	}
	
	
	/// <summary>
	/// GetOltLacpPassThroughLegacyRequest provides a complete representation of the GetOltLacpPassThroughLegacyRequest data.
	/// </summary>
	public sealed class GetOltLacpPassThroughLegacyRequest : PackableBase, IMessageRequest, IEquatable<GetOltLacpPassThroughLegacyRequest>
	{
		#region Delegates
		/// <summary>A delegate representing a send method.</summary>
		public delegate SendResult SendDelegate(OltCommunication olt);
		/// <summary>A delegate representing a send method with a specified timeout value.</summary>
		public delegate SendResult SendDelegateTimeout(OltCommunication olt, int timeoutMs);
		#endregion
		#region Send Result Subclass
		/// <summary>A subclass to SendMessageResponse for Send.</summary>
		public sealed class SendResult : SendMessageResponse
		{
			/// <summary>
			/// Same guard as the RSTP set result. The LACP reply must echo the requested Target
			/// port, otherwise construction throws IDFieldMismatchException instead of returning a
			/// mismatched success.
			/// </summary>
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				if (IsSuccess)
					if (!Request.Target.Equals(Response.Target))
						throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
			}
			public new GetOltLacpPassThroughLegacyRequest Request { get { return (GetOltLacpPassThroughLegacyRequest)base.Request; } }
			public new GetOltLacpPassThroughLegacyResponse Response { get { return (GetOltLacpPassThroughLegacyResponse)base.Response; } }
		}
		#endregion
		#region Variables
		private Ixnedex.Host.Messages.Tip.Structures.PortLabel target;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Creates a new <see cref="GetOltLacpPassThroughLegacyRequest"/> instance.
		/// </summary>
		public GetOltLacpPassThroughLegacyRequest()
		{
			// Starts non-null so Unpack and Pack can use it directly.
			target = new Ixnedex.Host.Messages.Tip.Structures.PortLabel();
		}
		/// <summary>
		/// Creates a new <see cref="GetOltLacpPassThroughLegacyRequest"/> instance.
		/// </summary>
		/// <param name="target">.</param>
		public GetOltLacpPassThroughLegacyRequest(Ixnedex.Host.Messages.Tip.Structures.PortLabel target) : this()
		{
			// Goes through the setter, so a null target throws ArgumentNullException.
			Target = target;
		}
		#endregion
		#region Properties

		/// <summary>Target OLT port
		/// </summary>
		public Ixnedex.Host.Messages.Tip.Structures.PortLabel Target
		{
			get { return target; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				target = value;
			}
		}
		/// <summary>
		/// 242 identifies this request on the wire. The response reports the same id.
		/// </summary>
		UInt16 IMessagePart.MessageID { get { return 242; } }
		#endregion
		#region Methods
		/// <summary>
		/// Sends the request using the specified communication parameters.
		/// </summary>
		/// <param name="olt">The olt communication parameters to use.</param>
		/// <returns>A <see cref="GetOltLacpPassThroughLegacyRequest"/>.<see cref="SendResult"/> containing the response if applicable, request information, and other send result data.</returns>
		public SendResult Send(OltCommunication olt)
		{
			// The transport fills this empty response. A success whose port differs makes
			// SendResult throw.
			return new SendResult(olt.Send(this, new GetOltLacpPassThroughLegacyResponse()));
		}
		
		/// <summary>
		/// Sends the request using the specified communication parameters and a non-default timeout.
		/// </summary>
		/// <param name="olt">The olt communication parameters to use.</param>
		/// <param name="timeout">The timeout for the send request.</param>
		/// <returns>A <see cref="GetOltLacpPassThroughLegacyRequest"/>.<see cref="SendResult"/> containing the response if applicable, request information, and other send result data.</returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetOltLacpPassThroughLegacyResponse(), timeout));
		}
		
		/// <summary>
		/// Sends the request using the specified communication parameters and a non-default timeout.
		/// </summary>
		/// <param name="olt">The olt communication parameters to use.</param>
		/// <param name="timeoutMs">The timeout for the send request.</param>
		/// <returns>A <see cref="GetOltLacpPassThroughLegacyRequest"/>.<see cref="SendResult"/> containing the response if applicable, request information, and other send result data.</returns>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			// The timeout is given in milliseconds.
			return new SendResult(olt.Send(this, new GetOltLacpPassThroughLegacyResponse(), timeoutMs));
		}
		
		/// <summary>
		/// Determines whether the specified <see cref="GetOltLacpPassThroughLegacyRequest">GetOltLacpPassThroughLegacyRequest</see> is equal to the current <see cref="Object"/>.
		/// </summary>
		/// <param name="other">The <see cref="GetOltLacpPassThroughLegacyRequest">GetOltLacpPassThroughLegacyRequest</see> to compare with the current <see cref="Object"/>.</param>
		/// <returns><c>true</c> if the specified <see cref="GetOltLacpPassThroughLegacyRequest">GetOltLacpPassThroughLegacyRequest</see> is equal to the current <see cref="Object"/>; otherwise, <c>false</c>.</returns>
		public bool Equals(GetOltLacpPassThroughLegacyRequest other)
		{
			if ((object)other == null) return false;

			return Target.Equals(other.Target);
		}
		
		public override void Pack(BinaryWriter writer)
		{
			// Packs only the port, because the read request carries no parameters.
			Target.Pack(writer);
		}
		
		public override void Unpack(BinaryReader reader)
		{
			Target.Unpack(reader);
		}
		
		public int GetByteLength()
		{
			int ret = 0;
			ret += Target.GetByteLength();
			return ret;
		}
		
		public GetOltLacpPassThroughLegacyRequest Clone()
		{
			GetOltLacpPassThroughLegacyRequest ret = new GetOltLacpPassThroughLegacyRequest();
			ret.Target = Target.Clone();
			return ret;
		}
		
		object ICloneable.Clone()
		{
			return Clone();
		}
		
		/// <summary>
		/// Converts this <see cref="GetOltLacpPassThroughLegacyRequest">GetOltLacpPassThroughLegacyRequest</see> to its successful <see cref="SetOltLacpPassThroughLegacyResponse">SetOltLacpPassThroughLegacyResponse</see> representation.
		/// </summary>
		/// <returns>A <see cref="SetOltLacpPassThroughLegacyResponse">SetOltLacpPassThroughLegacyResponse</see> with its data populated from this <see cref="GetOltLacpPassThroughLegacyRequest">GetOltLacpPassThroughLegacyRequest</see>.</returns>
		public SetOltLacpPassThroughLegacyResponse ToSetResponse()
		{
			// Copies only Target into the write acknowledgement. Param is not present on this
			// request.
			SetOltLacpPassThroughLegacyResponse ret = new SetOltLacpPassThroughLegacyResponse();
			ret.Target = Target.Clone();
			return ret;
		}
		#endregion
	}
	
	/// <summary>
	/// GetOltLacpPassThroughLegacyResponse provides a complete representation of the GetOltLacpPassThroughLegacyResponse data.
	/// </summary>
	public sealed class GetOltLacpPassThroughLegacyResponse : PackableBase, IMessageResponse, IEquatable<GetOltLacpPassThroughLegacyResponse>
	{
		#region Variables
		private Ixnedex.Host.Messages.Tip.Structures.PortLabel target;
		private Ixnedex.Host.Messages.Tip.Structures.PassThroughParams param;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Creates a new <see cref="GetOltLacpPassThroughLegacyResponse"/> instance.
		/// </summary>
		public GetOltLacpPassThroughLegacyResponse()
		{
			// Both parts start non-null so Unpack can fill them in place.
			target = new Ixnedex.Host.Messages.Tip.Structures.PortLabel();
			param = new Ixnedex.Host.Messages.Tip.Structures.PassThroughParams();
		}
		#endregion
		#region Properties

		/// <summary>Target OLT port
		/// </summary>
		public Ixnedex.Host.Messages.Tip.Structures.PortLabel Target
		{
			get { return target; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				target = value;
			}
		}

		/// <summary>RSTP configuration parameters
		/// </summary>
		public Ixnedex.Host.Messages.Tip.Structures.PassThroughParams Param
		{
			get { return param; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				param = value;
			}
		}
		/// <summary>
		/// Same id, 242, as the request it answers.
		/// </summary>
		UInt16 IMessagePart.MessageID { get { return 242; } }
		#endregion
		#region Methods

		/// <summary>
		/// Determines whether the specified <see cref="GetOltLacpPassThroughLegacyResponse">GetOltLacpPassThroughLegacyResponse</see> is equal to the current <see cref="Object"/>.
		/// </summary>
		/// <param name="other">The <see cref="GetOltLacpPassThroughLegacyResponse">GetOltLacpPassThroughLegacyResponse</see> to compare with the current <see cref="Object"/>.</param>
		/// <returns><c>true</c> if the specified <see cref="GetOltLacpPassThroughLegacyResponse">GetOltLacpPassThroughLegacyResponse</see> is equal to the current <see cref="Object"/>; otherwise, <c>false</c>.</returns>
		public bool Equals(GetOltLacpPassThroughLegacyResponse other)
		{
			if ((object)other == null) return false;

			// Equal only when both the port and the parameters match.
			return Target.Equals(other.Target) && Param.Equals(other.Param);
		}
		
		public override void Pack(BinaryWriter writer)
		{
			// Wire order is Target then Param. Unpack mirrors it exactly, so any change must be
			// made in both methods together.
			Target.Pack(writer);
			Param.Pack(writer);
		}
		
		public override void Unpack(BinaryReader reader)
		{
			// Reads Target first, then Param, mirroring Pack.
			Target.Unpack(reader);
			Param.Unpack(reader);
		}
		
		public int GetByteLength()
		{
			int ret = 0;
			ret += Target.GetByteLength();
			ret += Param.GetByteLength();
			return ret;
		}
		
		public GetOltLacpPassThroughLegacyResponse Clone()
		{
			// Deep copies both parts so the clone is independent.
			GetOltLacpPassThroughLegacyResponse ret = new GetOltLacpPassThroughLegacyResponse();
			ret.Target = Target.Clone();
			ret.Param = Param.Clone();
			return ret;
		}
		
		object ICloneable.Clone()
		{
			return Clone();
		}
		
		/// <summary>
		/// Converts this <see cref="GetOltLacpPassThroughLegacyResponse">GetOltLacpPassThroughLegacyResponse</see> to its initiating <see cref="SetOltLacpPassThroughLegacyRequest">SetOltLacpPassThroughLegacyRequest</see> representation.
		/// </summary>
		/// <returns>A <see cref="SetOltLacpPassThroughLegacyRequest">SetOltLacpPassThroughLegacyRequest</see> with its data populated from this <see cref="GetOltLacpPassThroughLegacyResponse">GetOltLacpPassThroughLegacyResponse</see>.</returns>
		public SetOltLacpPassThroughLegacyRequest ToSetRequest()
		{
			// Clones both parts into a new write request. That request type is not among these
			// messages, and its setters receive these copies.
			SetOltLacpPassThroughLegacyRequest ret = new SetOltLacpPassThroughLegacyRequest();
			ret.Target = Target.Clone();
			ret.Param = Param.Clone();
			return ret;
		}
		#endregion
	}
	
}
