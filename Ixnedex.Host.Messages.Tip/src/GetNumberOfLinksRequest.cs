using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary/>
	public sealed class GetNumberOfLinksRequest : PackableBase, IMessageRequest, IEquatable<GetNumberOfLinksRequest>
	{
		/// <summary>
		/// The port is the request's only field, and it also serves as the ID that the reply is
		/// checked against.
		/// </summary>
		PortLabel port;
		
		/// <summary>Constructor. Initializes instance with default values.</summary>
		public GetNumberOfLinksRequest()
		{
			port = new PortLabel();
		}
		
		/// <summary>Constructor. Initializes all fields with given values.</summary>
		public GetNumberOfLinksRequest(PortLabel port)
			: this()
		{
			// Goes through the property so that passing a null port throws.
			Port = port;
		}
		
		/// <summary>OLT EPON port to control</summary>		
		public PortLabel Port
		{
			get
			{
				return port;
			}
			set
			{
				if(value == null)
				{
					// Port must never be null, since packing, equality and the reply check all
					// dereference it.
					throw new ArgumentNullException();
				}
				else
				{
					port = value;
				}
			}
		}
		
		ushort IMessagePart.MessageID
		{
			// Get number of links is ID 368; the set pair uses 369.
			get { return 368; }
		}
		
		/// <summary>Send this message to specified device and blocks until a response is received or the operation times out. Returned SendResult should be checked for IsSucess before use.</summary>		
		public SendResult Send(OltCommunication olt)
		{
			// A fresh response object is supplied for the transport to unpack the reply into.
			return new SendResult(olt.Send(this, new GetNumberOfLinksResponse()));
		}
		
		/// <summary>Send this message to specified device and blocks until a response is received or the operation times out. Returned SendResult should be checked for IsSucess before use.</summary>		
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetNumberOfLinksResponse(), timeout));
		}
		
		/// <summary>Send this message to specified device and blocks until a response is received or the operation times out. Returned SendResult should be checked for IsSucess before use.</summary>		
		public SendResult Send(OltCommunication olt, Int32 timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetNumberOfLinksResponse(), timeoutMs));
		}
		
		/// <summary>Compare all values in two messages for equality.</summary>		
		public bool Equals(GetNumberOfLinksRequest other)
		{
			if(other == null)
			{
				return false;
			}
			
			// Equality rests on the port alone.
			if(!Port.Equals(other.Port))
				return false;
			
			return true;
		}
		
		/// <summary>Packs all fields into a raw byte array.</summary>		
		public override void Pack(BinaryWriter writer)
		{
			Port.Pack(writer);
		}
		
		/// <summary>Unpacks all fields from a raw byte array.</summary>		
		public override void Unpack(BinaryReader reader)
		{
			Port.Unpack(reader);
		}
		
		/// <summary>Returns the length of the byte array required to pack this message. </summary>		
		public int GetByteLength()
		{
			int sum = 0;
			
			sum += Port.GetByteLength();
			
			return sum;
		}
		
		/// <summary>Deep clone of this instance.</summary>		
		public GetNumberOfLinksRequest Clone()
		{
			// Create new request and copy each field one by one
			GetNumberOfLinksRequest request = new GetNumberOfLinksRequest();
			
			request.Port = Port.Clone();
			
			return request;
		}
		
		object System.ICloneable.Clone()
		{
			return Clone();
		}
		
		/// <summary>Convert this instance to its corresponding response message with all shared fields copied.</summary>		
		public SetNumberOfLinksResponse ToSetResponse()
		{
			SetNumberOfLinksResponse response = new SetNumberOfLinksResponse();
			
			// The port is cloned so the new set response does not share it with this request.
			response.Port = Port.Clone();
			
			return response;
		}
		
		/// <summary>Send result with value checking. Transport or unexpected message errors are reported in base.OLTCommunicationError.</summary>		
		public sealed class SendResult : SendMessageResponse
		{
			/// <summary>
			/// When the send succeeds, the reply must name the same port as the request; a
			/// different port throws IDFieldMismatchException from the constructor.
			/// </summary>
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				if(IsSuccess)
				{
					// The port is compared only on success, since a failed send may have no usable
					// response.
					if(!Request.Port.Equals(Response.Port))
						throw new IDFieldMismatchException(String.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));
				}
			}
			
			/// <summary>Message request typed as the original request.</summary>			
			public new GetNumberOfLinksRequest Request
			{
				get
				{
					// The cast holds because Send always passes this request type.
					return (GetNumberOfLinksRequest)base.Request;
				}
			}
			
			/// <summary>Message response typed as the corresponding response for the given request.</summary>			
			public new GetNumberOfLinksResponse Response
			{
				get
				{
					// The cast holds because Send always supplies a GetNumberOfLinksResponse to
					// fill.
					return (GetNumberOfLinksResponse)base.Response;
				}
			}
		}
	}
	
}
