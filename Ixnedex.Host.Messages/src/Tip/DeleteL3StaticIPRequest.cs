/*
 * Defines the request that deletes an L3 static IP on an OLT. It holds Target, Ip and Vid from
 * SetL3StaticIPRequestBase and uses that base's wire layout unchanged. The TrySend overloads send
 * it over an OltCommunication together with a fresh DeleteL3StaticIPResponse, then wrap the
 * outcome in SendResult. On success, SendResult checks that the reply echoes the same Target. The
 * Send overloads do the same and then call ThrowErrorExceptions on the result. Clone and
 * ToSetRequest copy the three fields into a new delete request or a new set request.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	public class DeleteL3StaticIPRequest : SetL3StaticIPRequestBase, IMessageRequest, IEquatable<DeleteL3StaticIPRequest>
	{
	
		//Constructors
		public DeleteL3StaticIPRequest() : base()
		{
		}
		
		public DeleteL3StaticIPRequest(MacAddress target, IpAddress ip, UInt16 vid) : this()
		{
			this.Target = target;
			this.Ip = ip;
			this.Vid = vid;
		}
		
		//Properties
		UInt16 IMessagePart.MessageID
		{
			get
			{
				return 173;
			}
		}
		
		//Methods
		public SendResult TrySend(OltCommunication olt)
		{
			// A new empty response object is handed over for the reply, and SendResult's
			// constructor can throw IDFieldMismatchException before anything is returned.
			return new SendResult(olt.Send(this, new DeleteL3StaticIPResponse()));
		}
		
		public SendResult Send(OltCommunication olt)
		{
			SendResult result = TrySend(olt);
        	result.ThrowErrorExceptions();
        	return result;
		}
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new DeleteL3StaticIPResponse(), timeout));
		}
		
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
        	result.ThrowErrorExceptions();
        	return result;
		}
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new DeleteL3StaticIPResponse(), timeoutMs));
		}
		
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
        	result.ThrowErrorExceptions();
        	return result;
		}
		
	
    	

		public bool Equals(DeleteL3StaticIPRequest other)
		{
			if (other == null)
				return false;
			
			return base.Equals(other);
		}

		/// <summary>
		/// Pack, Unpack and GetByteLength add nothing to the base layout, so if a field is added
		/// here all three must change together.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			
		}
		
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
			
		}
		
		public override int GetByteLength()
		{
			int length = base.GetByteLength();
			
			return length;
		}
		
		
		public DeleteL3StaticIPRequest Clone()
		{
		    DeleteL3StaticIPRequest other = new DeleteL3StaticIPRequest();
			
			// A null Target or Ip makes this throw NullReferenceException, while Vid is a UInt16
			// and is copied by value.
			other.Target = this.Target.Clone();
			other.Ip = this.Ip.Clone();
			other.Vid = this.Vid;
			
		    return other;
		}
		
		object ICloneable.Clone()
		{
		    return this.Clone();
		}
		public SetL3StaticIPRequest ToSetRequest()
		{
		    SetL3StaticIPRequest other = new SetL3StaticIPRequest();
			
			other.Target = this.Target.Clone();
			other.Ip = this.Ip.Clone();
			other.Vid = this.Vid;
			
		    return other;
		}
		
		
		
		// Send result for this message request/response
        [System.CLSCompliant(false)]
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
				if (IsSuccess)
				{
					// Only the Target ID field is compared, and a failed send skips this check so
					// no exception is thrown here.
					if (!Request.Target.Equals(Response.Target))
						throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
				}
			}
			
			
			public new DeleteL3StaticIPRequest Request
			{ 
				get { return (DeleteL3StaticIPRequest)base.Request; }
			}
			
			public new DeleteL3StaticIPResponse Response
			{ 
				get { return (DeleteL3StaticIPResponse)base.Response; }
			}
		}
	}
}
