using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Set Link Encryption Data message response data.<br />
	/// Used to transfer single chunks of encryption or other link-specific data.<br />
	/// start code is 0x0028. End code is 0x28e.
	/// </summary>

	public class SetLinkEncryptionDataResponse : GetLinkEncryptionDataRequestBase, IMessageResponse, IEquatable<SetLinkEncryptionDataResponse>
	{

		#region Message Default Constructor

		/// <summary>
		/// Creates a new SetLinkEncryptionDataResponse message object.
		/// </summary>

		public SetLinkEncryptionDataResponse()
		{
		}

		#endregion

		#region IMessagePart Implementation

		/// <summary>
		/// Gets the message ID.
		/// </summary>

		ushort IMessagePart.MessageID
		{
			// Matches the request's ID, 654, so the framework can pair the reply with its request.
			get { return 654; }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Determines whether the specified <see cref="SetLinkEncryptionDataResponse"/> is equal to this instance.
		/// </summary>
		public bool Equals(SetLinkEncryptionDataResponse other)
		{
			if ((object)other == null)
			{
				return false;
			}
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
		/// Creates a new instance of <see cref="SetLinkEncryptionDataResponse"/> with the same members as this instance.
		/// </summary>

		public new SetLinkEncryptionDataResponse Clone()
		{
			var rtrn = new SetLinkEncryptionDataResponse();
			// Only LinkMac is copied, since the response carries just the identifying field and
			// not the data.
			rtrn.LinkMac = this.LinkMac.Clone();

			return rtrn;
		}

		/// <summary>
		/// Creates a new instance of <see cref="SetLinkEncryptionDataResponse"/> with the same members as this instance.
		/// </summary>

		object ICloneable.Clone()
		{
			return Clone();
		}

		public GetLinkEncryptionDataRequest ToGetRequest()
		{
			var request = new GetLinkEncryptionDataRequest();
			// The Get request needs only the link MAC as its key, so a Set reply can be turned
			// straight into a read-back of the same link.
			request.LinkMac = this.LinkMac.Clone();

			return request;
		}

		#endregion
	}

	/// <summary>
	/// Describes message 654, where the request carries LinkMac, Length and Data and the response
	/// echoes only LinkMac.
	/// </summary>
	class SetLinkEncryptionDataDescriptor : MessageDescriptor
	{
		public SetLinkEncryptionDataDescriptor()
			: base(typeof(SetLinkEncryptionDataRequest), typeof(SetLinkEncryptionDataResponse), 654, "SetLinkEncryptionData", "Set Link Encryption Data", "", Categories.OltManagement)
		{
		}

		/// <summary>
		/// Gets an enumeration of <see cref="IMessageConverter"/> objects that can pack this request type into a request of other message types.
		/// </summary>

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<SetLinkEncryptionDataRequest, GetLinkEncryptionDataResponse>("Get Link Encryption Data Response", 653, ToGetResponse),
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
					new MessageConverter<SetLinkEncryptionDataResponse, GetLinkEncryptionDataRequest>("Get Link Encryption Data Request", 653, ToGetRequest),
				};
			}
		}

		static GetLinkEncryptionDataResponse ToGetResponse(SetLinkEncryptionDataRequest source)
		{
			return source.ToGetResponse();
		}

		static GetLinkEncryptionDataRequest ToGetRequest(SetLinkEncryptionDataResponse source)
		{
			return source.ToGetRequest();
		}

		/// <summary>
		/// Gets an enumeration of <see cref="IFieldDescriptor" /> objects describing each field of a message in field transmission order.
		/// </summary>

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			var rtrn = new List<IFieldDescriptor>();
			// Transmission order is MAC, then the length, then the data bytes; the length must
			// come before the bytes it counts.
			rtrn.Add(new GetLinkEncryptionData_IDField_LinkMacFieldDescriptor());
			rtrn.Add(new GetLinkEncryptionData_Response_LengthFieldDescriptor());
			rtrn.Add(new GetLinkEncryptionData_Response_DataFieldDescriptor());

			return rtrn;
		}

		/// <summary>
		/// Gets all the fields that identify a message.
		/// </summary>

		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			var rtrn = new List<IFieldDescriptor>();
			// LinkMac is the only identifying field and is the one SendResult checks between
			// request and response.
			rtrn.Add(new GetLinkEncryptionData_IDField_LinkMacFieldDescriptor());

			return rtrn;
		}

		/// <summary>
		/// Gets all the fields of a request instance.
		/// </summary>

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			var rtrn = new List<IFieldDescriptor>();
			rtrn.Add(new GetLinkEncryptionData_IDField_LinkMacFieldDescriptor());
			rtrn.Add(new GetLinkEncryptionData_Response_LengthFieldDescriptor());
			rtrn.Add(new GetLinkEncryptionData_Response_DataFieldDescriptor());

			return rtrn;
		}

		/// <summary>
		/// Gets all the fields of a response instance.
		/// </summary>

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			// The response lists only the ID field, which matches the single field
			// SetLinkEncryptionDataResponse holds.
			var rtrn = new List<IFieldDescriptor>();
			rtrn.Add(new GetLinkEncryptionData_IDField_LinkMacFieldDescriptor());

			return rtrn;
		}
	}
}
