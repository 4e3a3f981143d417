/*
 * Request that turns Host OAM debug forwarding on or off for one link, named by its MAC. It packs
 * as the MAC followed by one boolean byte, seven bytes in total. Each Send overload pairs it with
 * a fresh SetHostOamDebugResponse and returns a SendResult that throws if a successful reply names
 * a different link. ToGetResponse maps it to the Get reply shape, holding the same link and flag.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class SetHostOamDebugRequest : PackableBase, IMessageRequest, IEquatable<SetHostOamDebugRequest>
    {
		#region IMessagePart Members for SetHostOamDebug
		
		ushort IMessagePart.MessageID
		{
			get { return SetHostOamDebugDescriptor.MessageOpCode; }
		}
		
		#endregion

		
		private MacAddress linkMac;
		private bool debugActive;
		
		public SetHostOamDebugRequest()
        {
            this.linkMac = new MacAddress();
            // A request built with the parameterless constructor asks for debugging off unless
            // DebugActive is set afterwards.
            this.debugActive = false;
        }
		
		public SetHostOamDebugRequest
		(
			MacAddress linkMac, 
			bool debugActive
		) : this()
		{
			// Assigns through the properties, so a null MAC throws ArgumentNullException.
			this.LinkMac = linkMac;
			this.DebugActive = debugActive;
		}
		
		#region IMessageRequest Members
		
		/// <summary>
		/// The empty response is handed to olt.Send for the reply. The reply has no flag, so only
		/// LinkMac can be checked against it.
		/// </summary>
		public SendResult Send(OltCommunication olt) 
		{
			return new SendResult(olt.Send(this, new SetHostOamDebugResponse()));
		} 
 		
		public SendResult Send(OltCommunication olt, TimeSpan timeout) 
		{
			return new SendResult(olt.Send(this, new SetHostOamDebugResponse(), timeout));
		} 
		
		public SendResult Send(OltCommunication olt, int timeoutMs) 
		{
			return new SendResult(olt.Send(this, new SetHostOamDebugResponse(), timeoutMs));
		} 
		#endregion IMessageRequest Members 

		#region Custom Accessors

        public MacAddress LinkMac 
		{
			get { return this.linkMac; }
			set 
			{
			    if (value == null)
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



        #region IEquatable<SetHostOamDebugRequest> Members

        public bool Equals(SetHostOamDebugRequest other)
        {
            if (other == null) { return false; }
            // Two requests are equal only when both the link and the flag match.
            return ( this.LinkMac.Equals(other.LinkMac)
				&& this.DebugActive.Equals(other.DebugActive));
        }

        #endregion IEquatable<SetHostOamDebugRequest> Members

        #region IPackable Members

        public override void Pack(System.IO.BinaryWriter writer)
		{
			this.LinkMac.Pack(writer);
			// Writes the MAC first, then the flag byte. Unpack and GetHostOamDebugResponse use
			// this same layout.
			writer.Write(this.DebugActive);
		}
		
		public override void Unpack(System.IO.BinaryReader reader)
		{
			this.LinkMac.Unpack(reader);
			// Reads the fields back in the order Pack wrote them.
			this.DebugActive = reader.ReadBoolean();
		}
		
		#endregion
		
		#region IHasByteLength Members
		
		public int GetByteLength()
		{
			int byteLength = 0;
			byteLength += 6;
			// 6 MAC bytes plus 1 flag byte gives 7.
			byteLength += 1;
			return byteLength;
		}

		#endregion

		#region IMessagePart Members
		
		public SetHostOamDebugRequest Clone()
		{
			SetHostOamDebugRequest newMessagePart = new SetHostOamDebugRequest();
			newMessagePart.LinkMac = this.LinkMac.Clone();
			newMessagePart.DebugActive = this.DebugActive;
			return newMessagePart;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}
		
		#endregion
		
		#region ToGetResponse
		
		/// <summary>
		/// Builds a GetHostOamDebugResponse from LinkMac.Clone() and the same flag.
		/// </summary>
		public GetHostOamDebugResponse ToGetResponse()
		{
			var newResponse = new GetHostOamDebugResponse();
			newResponse.LinkMac = this.LinkMac.Clone();
			newResponse.DebugActive = this.DebugActive;
			return newResponse;
		}

		#endregion


		#region SendResult
		
		public sealed class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
			    // Example: a Set for link A with a successful reply naming link B throws
			    // IDFieldMismatchException listing both MACs. A failed send is returned without
			    // this check.
			    if (IsSuccess && !Request.LinkMac.Equals(Response.LinkMac))
				{
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! LinkMac value was {0}, is now {1}", Request.LinkMac, Response.LinkMac));
				}
			}
		
			public new SetHostOamDebugRequest Request
			{
			    get { return (SetHostOamDebugRequest)base.Request; }
			}

			public new SetHostOamDebugResponse Response
			{
			    get { return (SetHostOamDebugResponse)base.Response; }
			}
		}
		
		#endregion


	}
}
