using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary/>
	public sealed class SetNumberOfLinksResponse : PackableBase, IMessageResponse, IEquatable<SetNumberOfLinksResponse>
	{
		/// <summary>
		/// Only the port is carried, so the set reply packs to just the port's bytes.
		/// </summary>
		PortLabel port;
		
		/// <summary>Constructor. Initializes instance with default values.</summary>
		public SetNumberOfLinksResponse()
		{
			port = new PortLabel();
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
					// Port must never be null, since every other member dereferences it.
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
			get { return 369; }
		}
		
		/// <summary>Compare all values in two messages for equality.</summary>		
		public bool Equals(SetNumberOfLinksResponse other)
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
		public SetNumberOfLinksResponse Clone()
		{
			// Create new response and copy each field one by one
			SetNumberOfLinksResponse response = new SetNumberOfLinksResponse();
			
			response.Port = Port.Clone();
			
			return response;
		}
		
		object System.ICloneable.Clone()
		{
			return Clone();
		}
		
		/// <summary>Convert this instance to its corresponding request message with all shared fields copied.</summary>		
		public GetNumberOfLinksRequest ToGetRequest()
		{
			GetNumberOfLinksRequest request = new GetNumberOfLinksRequest();
			
			// The port is cloned so the new get request does not share it with this response.
			request.Port = Port.Clone();
			
			return request;
		}
		
	}
	
}
