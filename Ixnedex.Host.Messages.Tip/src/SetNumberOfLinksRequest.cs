using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary/>
	public sealed class SetNumberOfLinksRequest : PackableBase, IMessageRequest, IEquatable<SetNumberOfLinksRequest>
	{
		PortLabel port;
		/// <summary>
		/// A ushort, so the value range is 0 to 65535.
		/// </summary>
		ushort maxLinks;
		
		/// <summary>Constructor. Initializes instance with default values.</summary>
		public SetNumberOfLinksRequest()
		{
			port = new PortLabel();
			maxLinks = 0;
		}
		
		/// <summary>Constructor. Initializes all fields with given values.</summary>
		public SetNumberOfLinksRequest(PortLabel port, ushort maxLinks)
			: this()
		{
			// Goes through the property so that a null port throws.
			Port = port;
			MaxLinks = maxLinks;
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
					throw new ArgumentNullException();
				}
				else
				{
					port = value;
				}
			}
		}
		
		/// <summary>Maximum number of links OLT will allow</summary>		
		public ushort MaxLinks
		{
			get
			{
				return maxLinks;
			}
			set
			{
				maxLinks = value;
			}
		}
		
		ushort IMessagePart.MessageID
		{
			// Set number of links is ID 369, one above the get pair at 368.
			get { return 369; }
		}
		
		/// <summary>Send this message to specified device and blocks until a response is received or the operation times out. Returned SendResult should be checked for IsSucess before use.</summary>		
		public SendResult Send(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new SetNumberOfLinksResponse()));
		}
		
		/// <summary>Send this message to specified device and blocks until a response is received or the operation times out. Returned SendResult should be checked for IsSucess before use.</summary>		
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetNumberOfLinksResponse(), timeout));
		}
		
		/// <summary>Send this message to specified device and blocks until a response is received or the operation times out. Returned SendResult should be checked for IsSucess before use.</summary>		
		public SendResult Send(OltCommunication olt, Int32 timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetNumberOfLinksResponse(), timeoutMs));
		}
		
		/// <summary>Compare all values in two messages for equality.</summary>		
		public bool Equals(SetNumberOfLinksRequest other)
		{
			if(other == null)
			{
				return false;
			}
			
			if(!Port.Equals(other.Port))
				return false;
			
			if(!MaxLinks.Equals(other.MaxLinks))
				return false;
			
			return true;
		}
		
		/// <summary>Packs all fields into a raw byte array.</summary>		
		public override void Pack(BinaryWriter writer)
		{
			Port.Pack(writer);
			// The wire order is the port, then 2 bytes of MaxLinks, and Unpack must match it.
			writer.Write((UInt16)MaxLinks);
		}
		
		/// <summary>Unpacks all fields from a raw byte array.</summary>		
		public override void Unpack(BinaryReader reader)
		{
			Port.Unpack(reader);
			MaxLinks = reader.ReadUInt16();
		}
		
		/// <summary>Returns the length of the byte array required to pack this message. </summary>		
		public int GetByteLength()
		{
			int sum = 0;
			
			sum += Port.GetByteLength();
			// Adds the 2 bytes of MaxLinks after the port.
			sum += 2;
			
			return sum;
		}
		
		/// <summary>Deep clone of this instance.</summary>		
		public SetNumberOfLinksRequest Clone()
		{
			// Create new request and copy each field one by one
			SetNumberOfLinksRequest request = new SetNumberOfLinksRequest();
			
			request.Port = Port.Clone();
			request.MaxLinks = MaxLinks;
			
			return request;
		}
		
		object System.ICloneable.Clone()
		{
			return Clone();
		}
		
		/// <summary>Convert this instance to its corresponding response message with all shared fields copied.</summary>		
		public GetNumberOfLinksResponse ToGetResponse()
		{
			GetNumberOfLinksResponse response = new GetNumberOfLinksResponse();
			
			response.Port = Port.Clone();
			// MaxLinks is copied so the get response shows the value being set.
			response.MaxLinks = MaxLinks;
			
			return response;
		}
		
		/// <summary>Send result with value checking. Transport or unexpected message errors are reported in base.OLTCommunicationError.</summary>		
		public sealed class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				if(IsSuccess)
				{
					// When the send succeeds, the reply must carry the same port as the request,
					// or IDFieldMismatchException is thrown.
					if(!Request.Port.Equals(Response.Port))
						throw new IDFieldMismatchException(String.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));
				}
			}
			
			/// <summary>Message request typed as the original request.</summary>			
			public new SetNumberOfLinksRequest Request
			{
				get
				{
					// The cast holds because Send always passes this request type.
					return (SetNumberOfLinksRequest)base.Request;
				}
			}
			
			/// <summary>Message response typed as the corresponding response for the given request.</summary>			
			public new SetNumberOfLinksResponse Response
			{
				get
				{
					return (SetNumberOfLinksResponse)base.Response;
				}
			}
		}
	}
	
}
