using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary/>
	public sealed class GetNumberOfLinksResponse : PackableBase, IMessageResponse, IEquatable<GetNumberOfLinksResponse>
	{
		PortLabel port;
		/// <summary>
		/// Zero until a reply is unpacked or a value is set.
		/// </summary>
		ushort maxLinks;
		
		/// <summary>Constructor. Initializes instance with default values.</summary>
		public GetNumberOfLinksResponse()
		{
			port = new PortLabel();
			maxLinks = 0;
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
			get { return 368; }
		}
		
		/// <summary>Compare all values in two messages for equality.</summary>		
		public bool Equals(GetNumberOfLinksResponse other)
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
			// Written after the port as 2 bytes, and Unpack must read in the same order.
			writer.Write((UInt16)MaxLinks);
		}
		
		/// <summary>Unpacks all fields from a raw byte array.</summary>		
		public override void Unpack(BinaryReader reader)
		{
			Port.Unpack(reader);
			// Read in the order Pack wrote it: port first, then 2 bytes for MaxLinks.
			MaxLinks = reader.ReadUInt16();
		}
		
		/// <summary>Returns the length of the byte array required to pack this message. </summary>		
		public int GetByteLength()
		{
			int sum = 0;
			
			sum += Port.GetByteLength();
			// Adds the 2 bytes of MaxLinks; for example, a 4-byte port gives a total of 6.
			sum += 2;
			
			return sum;
		}
		
		/// <summary>Deep clone of this instance.</summary>		
		public GetNumberOfLinksResponse Clone()
		{
			// Create new response and copy each field one by one
			GetNumberOfLinksResponse response = new GetNumberOfLinksResponse();
			
			response.Port = Port.Clone();
			response.MaxLinks = MaxLinks;
			
			return response;
		}
		
		object System.ICloneable.Clone()
		{
			return Clone();
		}
		
		/// <summary>Convert this instance to its corresponding request message with all shared fields copied.</summary>		
		public SetNumberOfLinksRequest ToSetRequest()
		{
			SetNumberOfLinksRequest request = new SetNumberOfLinksRequest();
			
			request.Port = Port.Clone();
			// MaxLinks is copied so the set request can write back the value that was read.
			request.MaxLinks = MaxLinks;
			
			return request;
		}
		
	}
	
}
