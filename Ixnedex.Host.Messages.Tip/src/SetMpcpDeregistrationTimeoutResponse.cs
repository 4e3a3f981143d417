using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary/>
	public sealed class SetMpcpDeregistrationTimeoutResponse : PackableBase, IMessageResponse, IEquatable<SetMpcpDeregistrationTimeoutResponse>
	{
		/// <summary>
		/// Only the port is carried, so the response has no wait-time field and packs to just the
		/// port's bytes.
		/// </summary>
		PortLabel port;
		
		/// <summary>Constructor. Initializes instance with default values.</summary>
		public SetMpcpDeregistrationTimeoutResponse()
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
					// Port must never be null, because Equals, Pack, Unpack, GetByteLength and
					// Clone all dereference it without checking.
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
			// Shares ID 367 with its request; the pair is told apart by direction, not by number.
			get { return 367; }
		}
		
		/// <summary>Compare all values in two messages for equality.</summary>		
		public bool Equals(SetMpcpDeregistrationTimeoutResponse other)
		{
			if(other == null)
			{
				return false;
			}
			
			// Equality rests on the port alone, since it is the only field this response holds.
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
			// Unpack reads into the existing port object, so any reference already handed out sees
			// the new value.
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
		public SetMpcpDeregistrationTimeoutResponse Clone()
		{
			// Create new response and copy each field one by one
			SetMpcpDeregistrationTimeoutResponse response = new SetMpcpDeregistrationTimeoutResponse();
			
			// The port is cloned so that changing the copy cannot alter this instance.
			response.Port = Port.Clone();
			
			return response;
		}
		
		object System.ICloneable.Clone()
		{
			return Clone();
		}
		
		/// <summary>Convert this instance to its corresponding request message with all shared fields copied.</summary>		
		public GetMpcpDeregistrationTimeoutRequest ToGetRequest()
		{
			GetMpcpDeregistrationTimeoutRequest request = new GetMpcpDeregistrationTimeoutRequest();
			
			// The port is cloned so the new get request does not share a port object with this
			// response.
			request.Port = Port.Clone();
			
			return request;
		}
		
	}
	
}
