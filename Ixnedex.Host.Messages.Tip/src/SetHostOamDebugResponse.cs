/*
 * Acknowledgement of Set Host OAM Debug. It carries only the MAC of the link it applies to and
 * packs to exactly those six bytes. ToGetRequest turns it into a GetHostOamDebugRequest for the
 * same link, so the new state can be read back.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;
using MacAddress = Utilities.MacAddress;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class SetHostOamDebugResponse : PackableBase, IMessageResponse, IEquatable<SetHostOamDebugResponse>
    {
		#region IMessagePart Members for SetHostOamDebug
		
		ushort IMessagePart.MessageID
		{
			get { return SetHostOamDebugDescriptor.MessageOpCode; }
		}
		
		#endregion
		private MacAddress linkMac;
		
		public SetHostOamDebugResponse()
        {
            // Starts with a new MacAddress so LinkMac is never null; the setter also rejects null.
            this.linkMac = new MacAddress();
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

		#endregion  



        #region IEquatable<SetHostOamDebugResponse> Members

        public bool Equals(SetHostOamDebugResponse other)
        {
            if (other == null) { return false; }
            // Only the link is compared, since there is no other field.
            return this.LinkMac.Equals(other.LinkMac);
        }

        #endregion IEquatable<SetHostOamDebugResponse> Members

        #region IPackable Members

        public override void Pack(System.IO.BinaryWriter writer)
		{
			this.LinkMac.Pack(writer);
		}
		
		public override void Unpack(System.IO.BinaryReader reader)
		{
			// Fills the existing MacAddress in place instead of replacing it.
			this.LinkMac.Unpack(reader);
		}
		
		#endregion
		
		#region IHasByteLength Members
		
		public int GetByteLength()
		{
			int byteLength = 0;
			// Six bytes for the MAC, matching what Pack writes.
			byteLength += 6;
			return byteLength;
		}

		#endregion

		#region IMessagePart Members
		
		public SetHostOamDebugResponse Clone()
		{
			SetHostOamDebugResponse newMessagePart = new SetHostOamDebugResponse();
			newMessagePart.LinkMac = this.LinkMac.Clone();
			return newMessagePart;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}
		
		#endregion
		
		#region ToGetRequest
		
		/// <summary>
		/// Carries only the link, because the Get request has no other field.
		/// </summary>
		public GetHostOamDebugRequest ToGetRequest()
		{
			var newRequest = new GetHostOamDebugRequest();
			newRequest.LinkMac = this.LinkMac.Clone();
			return newRequest;
		}

		#endregion

	}
}
