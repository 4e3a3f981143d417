using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Set OLT Switching Options message response data.<br />
	/// This message is used to set known OLT switching, PON efficiency, and ACL options.<br />
	/// start code is 0x0023. End code is 0x23c.
	/// </summary>

	public class SetOltSwitchingOptionsResponse : GetOltSwitchingOptionsRequestBase, IMessageResponse, IEquatable<SetOltSwitchingOptionsResponse>
	{

		#region Message Default Constructor

		/// <summary>
		/// Creates a new SetOltSwitchingOptionsResponse message object.
		/// </summary>

		public SetOltSwitchingOptionsResponse()
		{
		}

		#endregion

		#region IMessagePart Implementation

		/// <summary>
		/// Gets the message ID.
		/// </summary>

		ushort IMessagePart.MessageID
		{
			// The response carries the same ID as the Set request, 572; the paired Get messages
			// use 571 in the converters below.
			get { return 572; }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Determines whether the specified <see cref="SetOltSwitchingOptionsResponse"/> is equal to this instance.
		/// </summary>
		public bool Equals(SetOltSwitchingOptionsResponse other)
		{
			// The cast to object forces a reference null test, so any overloaded == on a base type
			// is not invoked here.
			if ((object)other == null)
			{
				return false;
			}
			// This type adds no fields, so equality rests entirely on the base type's comparison.
			return base.Equals(other);
		}

		#endregion

		#region IPackable Implementation

		/// <summary>
		/// Serializes this instance to the provided <see cref="BinaryWriter"/>.
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> that will receive the serialized data.</param>
		/// <exception cref="MessageFormatException">An unexpected value is encountered during serialization.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="writer"/> is null.</exception>

		public override void Pack(System.IO.BinaryWriter writer)
		{
			// The response adds nothing to the wire format, so Pack, Unpack and GetByteLength all
			// defer to the base.
			base.Pack(writer);
		}

		/// <summary>
		/// Deserializes a new instance using the provided <see cref="BinaryReader"/>.
		/// </summary>
		/// <param name="reader">The binary reader to read the data from.</param>
		/// <exception cref="MessageFormatException">An unexpected value is encountered during deserialization.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="reader"/> is null.</exception>

		public override void Unpack(System.IO.BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// Gets the number of bytes that <see cref="Pack"/> will use to serialize this object. This value is equal to the number of
		/// bytes that <see cref="Unpack"/> expects to be allowed to consume.
		/// </summary>

		public override int GetByteLength()
		{
			var length = base.GetByteLength();

			return length;
		}

		#endregion

		#region ICloneable Implementation

		/// <summary>
		/// Creates a new instance of <see cref="SetOltSwitchingOptionsResponse"/> with the same members as this instance.
		/// </summary>

		public new SetOltSwitchingOptionsResponse Clone()
		{
			// No members are copied because this type declares none; any fields held by the base
			// are left at their defaults in the clone.
			var rtrn = new SetOltSwitchingOptionsResponse();

			return rtrn;
		}

		/// <summary>
		/// Creates a new instance of <see cref="SetOltSwitchingOptionsResponse"/> with the same members as this instance.
		/// </summary>

		object ICloneable.Clone()
		{
			return Clone();
		}

		public GetOltSwitchingOptionsRequest ToGetRequest()
		{
			// The Get request is created with defaults only, since this response has no
			// identifying fields of its own to carry across.
			var request = new GetOltSwitchingOptionsRequest();

			return request;
		}

		#endregion

	}

	/// <summary>
	/// Describes message 572 for the framework: which types form the request and response, how each
	/// converts to its Get counterpart, and which fields it holds.
	/// </summary>
	class SetOltSwitchingOptionsDescriptor : MessageDescriptor
	{
		public SetOltSwitchingOptionsDescriptor()
			: base(typeof(SetOltSwitchingOptionsRequest), typeof(SetOltSwitchingOptionsResponse), 572, "SetOltSwitchingOptions", "Set OLT Switching Options", "Manage OLT switching options", Categories.NetworkParams)
		{
		}

		/// <summary>
		/// Gets an enumeration of <see cref="IMessageConverter"/> objects that can pack this request type into a request of other message types.
		/// </summary>

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// A new array is built on every read, so callers never share or mutate one list.
				return new IMessageConverter[]
				{
					new MessageConverter<SetOltSwitchingOptionsRequest, GetOltSwitchingOptionsResponse>("Get OLT Switching Options Response", 571, ToGetResponse),
				};
			}
		}

		/// <summary>
		/// Gets an enumeration of <see cref="IMessageConverter"/> objects that can pack this response type into a request of other message types.
		/// </summary>

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<SetOltSwitchingOptionsResponse, GetOltSwitchingOptionsRequest>("Get OLT Switching Options Request", 571, ToGetRequest),
				};
			}
		}

		/// <summary>
		/// These static adapters give the converters a delegate matching their generic signature
		/// while the work stays on the message types.
		/// </summary>
		static GetOltSwitchingOptionsResponse ToGetResponse(SetOltSwitchingOptionsRequest source)
		{
			return source.ToGetResponse();
		}

		static GetOltSwitchingOptionsRequest ToGetRequest(SetOltSwitchingOptionsResponse source)
		{
			return source.ToGetRequest();
		}

		/// <summary>
		/// Gets an enumeration of <see cref="IFieldDescriptor" /> objects describing each field of a message in field transmission order.
		/// </summary>

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// Order matters: entries must follow field transmission order, because the list is
			// read as the wire layout.
			var rtrn = new List<IFieldDescriptor>();
			rtrn.Add(new GetOltSwitchingOptions_Response_AclOptionsFieldDescriptor());
			rtrn.Add(new GetOltSwitchingOptions_Response_AllowOnuTrafficFieldDescriptor());
			rtrn.Add(new GetOltSwitchingOptions_Response_AclRulePrecedenceFieldDescriptor());
			rtrn.Add(new GetOltSwitchingOptions_Response_MiscOptionsFieldDescriptor());

			return rtrn;
		}

		/// <summary>
		/// Gets all the fields of a request instance.
		/// </summary>

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			// The request fields are the same four as in GetAllFields, listed in the same order.
			var rtrn = new List<IFieldDescriptor>();
			rtrn.Add(new GetOltSwitchingOptions_Response_AclOptionsFieldDescriptor());
			rtrn.Add(new GetOltSwitchingOptions_Response_AllowOnuTrafficFieldDescriptor());
			rtrn.Add(new GetOltSwitchingOptions_Response_AclRulePrecedenceFieldDescriptor());
			rtrn.Add(new GetOltSwitchingOptions_Response_MiscOptionsFieldDescriptor());

			return rtrn;
		}
	}
}
