using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;


namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Add IPv4 Bindings message request, 
	/// command Add IPv4 Bindings, category Layer3, ID 509.
	/// </summary>
	public class AddIpv4BindingsRequest : GetAllIpv4BindingsResponseBase, IMessageRequest, IEquatable<AddIpv4BindingsRequest>
	{
	
		#region Construction

		/// <summary>
		/// Instantiates a new Add Ipv4 Bindings instance.
		/// </summary>
		public AddIpv4BindingsRequest()
			:
			base()
		{
		}

		/// <summary>
		/// Instantiates a new Add Ipv4 Bindings instance.
		/// </summary>
		/// <param name="bindings"> .
		/// </param>
		public AddIpv4BindingsRequest(IEnumerable<IPv4DhcpDynamicDestBinding> bindings)
			: this()
		{
			// The bindings are appended after the base constructor has set up the list; a null
			// sequence fails inside AddRange.
			Bindings.AddRange(bindings);
		}

		/// <summary>
		/// Instantiates a new Add Ipv4 Bindings instance.
		/// </summary>
		/// <param name="bindings"> .
		/// </param>
		public AddIpv4BindingsRequest(params IPv4DhcpDynamicDestBinding[] bindings)
			: this()
		{
			// With the params form, calling with no arguments leaves an empty bindings list.
			Bindings.AddRange(bindings);
		}


		#endregion

		#region Serialization

		/// <summary>
		/// Writes the binary representation of this class to the binary writer.
		/// </summary>
		/// <param name="writer">
		/// The binary writer class that is used to write the current object to
		/// the wire.
		/// </param>
		/// <remarks>
		/// Writes the binary representation of this class to the specified
		/// output stream using the specified output type of binary writer.
		/// </remarks>
		/// <exception cref="System.IO.IOException">
		/// Thrown if there was an error during the <see
		/// cref="System.IO.BinaryWriter.Write(bool)"/>
		/// operation to the writer.
		/// </exception>
		public override void Pack(BinaryWriter writer)
		{
			// The request has no fields of its own; its wire layout is exactly the inherited
			// bindings list.
			base.Pack(writer);
		}
		/// <summary>
		/// Reads a binary representation of this class from the binary reader.
		/// </summary>
		/// <param name="reader">
		/// The binary reader class that is used to read the current object from
		/// the wire.
		/// </param>
		/// <exception cref="System.IO.EndOfStreamException">
		/// Thrown if there if an end of file/stream encountered during
		/// deserialization.
		/// </exception>
		/// <exception cref="System.IO.IOException">
		/// Thrown if there was an error during the <see
		/// cref="System.IO.BinaryReader.Read()"/>
		/// operation does not find supported data.
		/// </exception>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}
		#endregion

		#region Message Attributes

		/// <summary>
		/// Gets the message ID used for the AddIpv4BindingsRequest
		/// message type.
		/// </summary>
		/// <remarks>
		/// Gets the message ID for the AddIpv4BindingsRequest
		/// message type. This property is a part of the <see
		/// cref="IMessagePart"/> interface which the AddIpv4BindingsRequest
		/// message class implements.
		/// </remarks>
		ushort IMessagePart.MessageID { get { return 509; } }

		#endregion
		#region CommunicationsHelpers

		/// <summary>
		/// Sends this message to the OLT.
		/// </summary>
		/// <param name="olt"> The OLT to communicate with. </param>
		/// <returns> CommunicationResults structure containing the result of the operation. </returns>
		public SendResult TrySend(OltCommunication olt)
		{
			// A new empty response object is handed to the OLT to be filled from the reply, so
			// each send gets a fresh one.
			return new SendResult(olt.Send(this, new AddIpv4BindingsResponse()));
		}

		/// <summary>
		/// Sends this message to the OLT.
		/// </summary>
		/// <param name="olt"> The OLT to communicate with. </param>
		/// <returns> CommunicationResults structure containing the result of the operation. </returns>
		public SendResult Send( OltCommunication olt )
		{
			SendResult result = TrySend( olt );
			// Send differs from TrySend only here: a failed result is raised as an exception and
			// not returned.
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Sends this message to the OLT.
		/// </summary>
		/// <param name="olt"> The OLT to communicate with. </param>
		/// <param name="timeout"> The TimeSpan to allow before the request times out. </param>
		/// <returns> CommunicationResults structure containing the result of the operation. </returns>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new AddIpv4BindingsResponse(), timeout));
		}

		/// <summary>
		/// Sends this message to the OLT.
		/// </summary>
		/// <param name="olt"> The OLT to communicate with. </param>
		/// <param name="timeout"> The TimeSpan to allow before the request times out. </param>
		/// <returns> CommunicationResults structure containing the result of the operation. </returns>
		public SendResult Send( OltCommunication olt, TimeSpan timeout )
		{
			SendResult result = TrySend( olt, timeout );
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Sends this message to the OLT.
		/// </summary>
		/// <param name="olt"> The OLT to communicate with. </param>
		/// <param name="timeoutMs"> How long (in milliseconds) to allow before the request times out. </param>
		/// <returns> CommunicationResults structure containing the result of the operation. </returns>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new AddIpv4BindingsResponse(), timeoutMs));
		}

		/// <summary>
		/// Sends this message to the OLT.
		/// </summary>
		/// <param name="olt"> The OLT to communicate with. </param>
		/// <param name="timeoutMs"> How long (in milliseconds) to allow before the request times out. </param>
		/// <returns> CommunicationResults structure containing the result of the operation. </returns>
		public SendResult Send( OltCommunication olt, int timeoutMs )
		{
			SendResult result = TrySend( olt, timeoutMs );
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Holds the result of a Send operation.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			/// <summary>
			/// Instantiates a new instance of the class.
			/// </summary>
			internal SendResult(SendMessageResponse result) : base(result) { }
			/// <summary>
			/// The request that was sent.
			/// </summary>
			/// <remarks>
			/// This request is the request that was sent, including the
			/// values sent as well as the raw binary that was sent.
			/// </remarks>
			public new AddIpv4BindingsRequest Request
			{
				// The cast holds because TrySend always builds SendResult from a send of this
				// request type.
				get { return (AddIpv4BindingsRequest)base.Request; }
			}
			/// <summary>
			/// The response that was sent.
			/// </summary>
			/// <remarks>
			/// This response is the response that was sent, including the
			/// values sent as well as the raw binary that was sent.
			/// </remarks>
			public new AddIpv4BindingsResponse Response
			{
				// The cast holds because every send above passes an AddIpv4BindingsResponse as the
				// reply template.
				get { return (AddIpv4BindingsResponse)base.Response; }
			}
		}
		#endregion



		#region Other Methods

		/// <summary>
		/// Performs a deep copy of the current object.
		/// </summary>
		/// <returns>
		/// A new <see cref="AddIpv4BindingsRequest"/> 
		/// object containing an 
		/// equal (not same) value as this one.
		/// </returns>
		/// <remarks>
		/// Clone performs a deep-copy of the object, including any lists or
		/// other contained reference types.
		/// </remarks>
		public AddIpv4BindingsRequest Clone()
		{
			AddIpv4BindingsRequest ret = new AddIpv4BindingsRequest();
			// Only the bindings are copied; the request has no other state to carry over.
			ret.Bindings = Bindings.Clone();
			
			return ret;
		}

		/// <summary>
		/// Performs a deep copy of the current object.
		/// </summary>
		/// <returns>
		/// An <see cref="Object"/> that is a value equivelent (not same) to this object.
		/// </returns>
		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Converts this request to a Get All IPv4 Bindings response
		/// holding a copy of the bindings.
		/// </summary>
		/// <returns>
		/// A new <see cref="GetAllIpv4BindingsResponse"/> object.
		/// </returns>
		public GetAllIpv4BindingsResponse ToGetResponse()
		{
			GetAllIpv4BindingsResponse ret = new GetAllIpv4BindingsResponse();
			// Message 509's request body has the same layout as the Get All response (508), so the
			// bindings copy across directly.
			ret.Bindings = Bindings.Clone();
			return ret;
		}
		#endregion

		#region IEquatable<AddIpv4BindingsRequest> Members

		/// <summary>
		/// Determines whether two specified instances of 
		/// <see cref="AddIpv4BindingsRequest"/> are equal.
		/// </summary>
		/// <remarks>
		/// The <see cref="AddIpv4BindingsRequest.Equals(AddIpv4BindingsRequest)"/>
		/// method is used to determine if a <see cref="AddIpv4BindingsRequest"/> object is equal to another <see cref="AddIpv4BindingsRequest"/> object.
		/// </remarks>
		public bool Equals(AddIpv4BindingsRequest other)
		{
			// If the other object is null, they don't match.
			if ((object)other == null)
				return false;

			// Equality depends entirely on the inherited bindings comparison.
			return base.Equals(other);
		}
		#endregion

		#region Other
		/// <summary>
		/// Gets the byte length of this object.
		/// </summary>
		/// <returns>
		/// Byte length of this object.
		/// </returns>
		public override int GetByteLength()
		{
			unchecked
			{
				int length = base.GetByteLength();
				
				return length;
			}
		}
		#endregion
	}

	/// <summary>
	/// Add IPv4 Bindings response messages, 
	/// command Add IPv4 Bindings, category Layer3, ID 509.
	/// </summary>
	[RemoteMessage]
	public class AddIpv4BindingsResponse : GetAllIpv4BindingsRequestBase, IMessageResponse, IEquatable<AddIpv4BindingsResponse>
	{
	
		#region Construction

		/// <summary>
		/// Instantiates a new Add Ipv4 Bindings instance.
		/// </summary>
		public AddIpv4BindingsResponse()
			:
			base()
		{
		}


		#endregion

		#region Serialization

		/// <summary>
		/// Writes the binary representation of this class to the binary writer.
		/// </summary>
		/// <param name="writer">
		/// The binary writer class that is used to write the current object to
		/// the wire.
		/// </param>
		/// <remarks>
		/// Writes the binary representation of this class to the specified
		/// output stream using the specified output type of binary writer.
		/// </remarks>
		/// <exception cref="System.IO.IOException">
		/// Thrown if there was an error during the <see
		/// cref="System.IO.BinaryWriter.Write(bool)"/>
		/// operation to the writer.
		/// </exception>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}
		/// <summary>
		/// Reads a binary representation of this class from the binary reader.
		/// </summary>
		/// <param name="reader">
		/// The binary reader class that is used to read the current object from
		/// the wire.
		/// </param>
		/// <exception cref="System.IO.EndOfStreamException">
		/// Thrown if there if an end of file/stream encountered during
		/// deserialization.
		/// </exception>
		/// <exception cref="System.IO.IOException">
		/// Thrown if there was an error during the <see
		/// cref="System.IO.BinaryReader.Read()"/>
		/// operation does not find supported data.
		/// </exception>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}
		#endregion

		#region Message Attributes

		/// <summary>
		/// Gets the message ID used for the AddIpv4BindingsResponse
		/// message type.
		/// </summary>
		/// <remarks>
		/// Gets the message ID for the AddIpv4BindingsResponse
		/// message type. This property is a part of the <see
		/// cref="IMessagePart"/> interface which the AddIpv4BindingsResponse
		/// message class implements.
		/// </remarks>
		ushort IMessagePart.MessageID { get { return 509; } }

		#endregion



		#region Other Methods

		/// <summary>
		/// Performs a deep copy of the current object.
		/// </summary>
		/// <returns>
		/// A new <see cref="AddIpv4BindingsResponse"/> 
		/// object containing an 
		/// equal (not same) value as this one.
		/// </returns>
		/// <remarks>
		/// Clone performs a deep-copy of the object, including any lists or
		/// other contained reference types.
		/// </remarks>
		public AddIpv4BindingsResponse Clone()
		{
			// The response adds no fields, so a new default instance serves as the copy; anything
			// stored in the base class is not carried over.
			AddIpv4BindingsResponse ret = new AddIpv4BindingsResponse();
			
			return ret;
		}

		/// <summary>
		/// Performs a deep copy of the current object.
		/// </summary>
		/// <returns>
		/// An <see cref="Object"/> that is a value equivelent (not same) to this object.
		/// </returns>
		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Converts this response to a Get All IPv4 Bindings request.
		/// </summary>
		/// <returns>
		/// A new <see cref="GetAllIpv4BindingsRequest"/> object.
		/// </returns>
		public GetAllIpv4BindingsRequest ToGetRequest()
		{
			// The Get All request is built empty; no data from this response is moved into it.
			GetAllIpv4BindingsRequest ret = new GetAllIpv4BindingsRequest();
			return ret;
		}
		#endregion

		#region IEquatable<AddIpv4BindingsResponse> Members

		/// <summary>
		/// Determines whether two specified instances of 
		/// <see cref="AddIpv4BindingsResponse"/> are equal.
		/// </summary>
		/// <remarks>
		/// The <see cref="AddIpv4BindingsResponse.Equals(AddIpv4BindingsResponse)"/>
		/// method is used to determine if a <see cref="AddIpv4BindingsResponse"/> object is equal to another <see cref="AddIpv4BindingsResponse"/> object.
		/// </remarks>
		public bool Equals(AddIpv4BindingsResponse other)
		{
			// If the other object is null, they don't match.
			if ((object)other == null)
				return false;

			return base.Equals(other);
		}
		#endregion

		#region Other
		/// <summary>
		/// Gets the byte length of this object.
		/// </summary>
		/// <returns>
		/// Byte length of this object.
		/// </returns>
		public override int GetByteLength()
		{
			unchecked
			{
				int length = base.GetByteLength();
				
				return length;
			}
		}
		#endregion
	}

	/// <summary>
	/// Describes the AddIpv4BindingsRequest and AddIpv4BindingsResponse class.
	/// </summary>
	sealed class AddIpv4BindingsDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Constructs a new instance of the
		/// AddIpv4BindingsDescriptor class.
		/// </summary>
		public AddIpv4BindingsDescriptor()
			: base(typeof(AddIpv4BindingsRequest), typeof(AddIpv4BindingsResponse), 509, @"AddIpv4Bindings", @"Add IPv4 Bindings", @"Manage all IPv4 DHCP bindings on the entire OLT", Categories.Layer3)
		{
		}

		/// <summary>
		/// Gets the converters used for the request message.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<AddIpv4BindingsRequest, GetAllIpv4BindingsResponse>(@"Get All IPv4 Bindings Response", 508, ToGetResponse),
				};
			}
		}
		

		/// <summary>
		/// Converts the source of a message conversion to 
		/// its destination.
		/// </summary>
		private static GetAllIpv4BindingsResponse ToGetResponse(AddIpv4BindingsRequest source)
		{
			return source.ToGetResponse();
		}

		/// <summary>
		/// Gets the converters used for the response message.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<AddIpv4BindingsResponse, GetAllIpv4BindingsRequest>(@"Get All IPv4 Bindings Request", 508, ToGetRequest),
				};
			}
		}
		

		/// <summary>
		/// Converts the source of a message conversion to 
		/// its destination.
		/// </summary>
		private static GetAllIpv4BindingsRequest ToGetRequest(AddIpv4BindingsResponse source)
		{
			return source.ToGetRequest();
		}

		/// <summary>
		/// Gets all fields in the message, including ID and data fields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] 
			{ 
				new GetAllIpv4Bindings_Response_BindingsCountFieldDescriptor(),
				new GetAllIpv4Bindings_Response_BindingsFieldDescriptor(),
			}; 
		}
		/// <summary>
		/// Gets all fields in the request.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			// Both field lists use the Get All response descriptors, because the Add request
			// reuses that body.
			return new IFieldDescriptor[] 
			{ 
				new GetAllIpv4Bindings_Response_BindingsCountFieldDescriptor(),
				new GetAllIpv4Bindings_Response_BindingsFieldDescriptor(),
			}; 
		}

	}
}
