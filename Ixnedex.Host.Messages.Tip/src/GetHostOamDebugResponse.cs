/*
 * Reply to Get Host OAM Debug, holding the link MAC and whether debug forwarding is on for that
 * link. It packs as the MAC followed by one boolean byte, seven bytes in all. ToSetRequest turns
 * it into a SetHostOamDebugRequest with the same values, so the reported state can be sent back as
 * a write.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;
using MacAddress = Utilities.MacAddress;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class GetHostOamDebugResponse : PackableBase, IMessageResponse, IEquatable<GetHostOamDebugResponse>
    {
		#region IMessagePart Members for GetHostOamDebug
		
		ushort IMessagePart.MessageID
		{
			get { return GetHostOamDebugDescriptor.MessageOpCode; }
		}
		
		#endregion
		private MacAddress linkMac;
		private bool debugActive;
		
		public GetHostOamDebugResponse()
        {
            this.linkMac = new MacAddress();
            // A new response reports debugging off until Unpack fills it in.
            this.debugActive = false;
        }

		#region Custom Accessors

        public MacAddress LinkMac 
		{
			get { return this.linkMac; }
			set 
			{
			    if(value == null)
					throw new ArgumentNullException();
			    this.linkMac = value;
			}
		} 
		
        public bool DebugActive 
		{
			get { return this.debugActive; }
			set 
			{
			    this.debugActive = value;
			}
		} 

		#endregion  



        #region IEquatable<GetHostOamDebugResponse> Members

        public bool Equals(GetHostOamDebugResponse other)
        {
            if (other == null) { return false; }
            // Two responses are equal only when both the link and the flag match.
            return ( this.LinkMac.Equals(other.LinkMac)
				&& this.DebugActive.Equals(other.DebugActive));
        }

        #endregion IEquatable<GetHostOamDebugResponse> Members

        #region IPackable Members

        public override void Pack(System.IO.BinaryWriter writer)
		{
			this.LinkMac.Pack(writer);
			// BinaryWriter writes a bool as one byte. Unpack must read the fields in the same
			// order: MAC first, then the flag.
			writer.Write(this.DebugActive);
		}
		
		public override void Unpack(System.IO.BinaryReader reader)
		{
			this.LinkMac.Unpack(reader);
			// ReadBoolean reads one byte and treats any nonzero value as true.
			this.DebugActive = reader.ReadBoolean();
		}
		
		#endregion
		
		#region IHasByteLength Members
		
		public int GetByteLength()
		{
			int byteLength = 0;
			// Example: 6 bytes for the MAC plus 1 for the flag gives 7.
			byteLength += 6;
			byteLength += 1;
			return byteLength;
		}

		#endregion

		#region IMessagePart Members
		
		public GetHostOamDebugResponse Clone()
		{
			GetHostOamDebugResponse newMessagePart = new GetHostOamDebugResponse();
			newMessagePart.LinkMac = this.LinkMac.Clone();
			newMessagePart.DebugActive = this.DebugActive;
			return newMessagePart;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}
		
		#endregion
		
		#region ToSetRequest
		
		/// <summary>
		/// Gives the request LinkMac.Clone() rather than this response's own MacAddress object, and
		/// copies the flag as is.
		/// </summary>
		public SetHostOamDebugRequest ToSetRequest()
		{
			var newRequest = new SetHostOamDebugRequest();
			newRequest.LinkMac = this.LinkMac.Clone();
			newRequest.DebugActive = this.DebugActive;
			return newRequest;
		}

		#endregion

	}
}
