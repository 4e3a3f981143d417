/*
 * Request that asks the OLT for the Host OAM debug state of one link, named by its MAC address. It
 * packs to exactly the six MAC bytes. Each Send overload pairs it with a fresh
 * GetHostOamDebugResponse and wraps the outcome in SendResult, which rejects a successful reply
 * whose LinkMac differs from the one requested. Clone and ToSetResponse both build new objects
 * from LinkMac.Clone().
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class GetHostOamDebugRequest : PackableBase, IMessageRequest, IEquatable<GetHostOamDebugRequest>
    {
		#region IMessagePart Members for GetHostOamDebug
		
		ushort IMessagePart.MessageID
		{
			get { return GetHostOamDebugDescriptor.MessageOpCode; }
		}
		
		#endregion

		
		private MacAddress linkMac;
		
		public GetHostOamDebugRequest()
        {
            // Starts with a new MacAddress so LinkMac is never null; the setter keeps that rule.
            this.linkMac = new MacAddress();
        }
		
		public GetHostOamDebugRequest
		(
			MacAddress linkMac
		) : this()
		{
			// Assigns through the property, so a null argument throws ArgumentNullException.
			this.LinkMac = linkMac;
		}
		
		#region IMessageRequest Members
		
		/// <summary>
		/// The empty response object goes to olt.Send together with the request. The SendResult
		/// constructor then checks the ID field.
		/// </summary>
		public SendResult Send(OltCommunication olt) 
		{
			return new SendResult(olt.Send(this, new GetHostOamDebugResponse()));
		} 
 		
		public SendResult Send(OltCommunication olt, TimeSpan timeout) 
		{
			return new SendResult(olt.Send(this, new GetHostOamDebugResponse(), timeout));
		} 
		
		public SendResult Send(OltCommunication olt, int timeoutMs) 
		{
			return new SendResult(olt.Send(this, new GetHostOamDebugResponse(), timeoutMs));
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

		#endregion  



        #region IEquatable<GetHostOamDebugRequest> Members

        public bool Equals(GetHostOamDebugRequest other)
        {
            if (other == null) { return false; }
            return this.LinkMac.Equals(other.LinkMac);
        }

        #endregion IEquatable<GetHostOamDebugRequest> Members

        #region IPackable Members

        /// <summary>
        /// Writes only the MAC. The count in GetByteLength must stay equal to what is written here.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
		{
			this.LinkMac.Pack(writer);
		}
		
		public override void Unpack(System.IO.BinaryReader reader)
		{
			// Unpacks into the existing MacAddress object instead of replacing it.
			this.LinkMac.Unpack(reader);
		}
		
		#endregion
		
		#region IHasByteLength Members
		
		public int GetByteLength()
		{
			int byteLength = 0;
			// Six bytes for the MAC address, the only field.
			byteLength += 6;
			return byteLength;
		}

		#endregion

		#region IMessagePart Members
		
		public GetHostOamDebugRequest Clone()
		{
			GetHostOamDebugRequest newMessagePart = new GetHostOamDebugRequest();
			newMessagePart.LinkMac = this.LinkMac.Clone();
			return newMessagePart;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}
		
		#endregion
		
		#region ToSetResponse
		
		/// <summary>
		/// Only LinkMac is copied because SetHostOamDebugResponse has no DebugActive property.
		/// </summary>
		public SetHostOamDebugResponse ToSetResponse()
		{
			var newResponse = new SetHostOamDebugResponse();
			newResponse.LinkMac = this.LinkMac.Clone();
			return newResponse;
		}

		#endregion


		#region SendResult
		
		public sealed class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
			    // Example: a request for link A with a successful reply naming link B throws
			    // IDFieldMismatchException listing both MACs. A send with IsSuccess false is
			    // returned without this check.
			    if (IsSuccess && !Request.LinkMac.Equals(Response.LinkMac))
				{
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! LinkMac value was {0}, is now {1}", Request.LinkMac, Response.LinkMac));
				}
			}
		
			public new GetHostOamDebugRequest Request
			{
			    get { return (GetHostOamDebugRequest)base.Request; }
			}

			public new GetHostOamDebugResponse Response
			{
			    get { return (GetHostOamDebugResponse)base.Response; }
			}
		}
		
		#endregion


	}
}
