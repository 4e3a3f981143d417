/*
 * Defines the request that deletes multicast group ranges on an OLT for one domain. It reuses
 * GetOltIPMulticastGroupRangeResponseBase for its DomainId and Entries and for its wire format.
 * The constructors set DomainId and append the given entries. The TrySend overloads send the
 * request with a fresh DeleteOltIPMulticastGroupRangeResponse and wrap the outcome in SendResult,
 * and the Send overloads also call ThrowErrorExceptions. Clone, ToGetResponse and ToAddRequest
 * each build a new object of their target type, copying DomainId and cloning Entries; the
 * descriptor's converters call the two To methods.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	public class DeleteOltIPMulticastGroupRangeRequest : GetOltIPMulticastGroupRangeResponseBase, IMessageRequest, IEquatable<DeleteOltIPMulticastGroupRangeRequest>
	{
	
		//Constructors
		public DeleteOltIPMulticastGroupRangeRequest() : base()
		{
		}
		
		public DeleteOltIPMulticastGroupRangeRequest(UInt16 domainId, IEnumerable<OltIgmpPerGroupRangeEntry> entries) : this()
		{
			this.DomainId = domainId;
			// AddRange appends to the Entries list that already exists after this(), keeping that
			// list object rather than replacing it.
			this.Entries.AddRange(entries);
		}
		
		/// <summary>
		/// The params form lets callers list entries inline, and calling it with only a domain ID
		/// adds nothing, so Entries stays empty.
		/// </summary>
		public DeleteOltIPMulticastGroupRangeRequest(UInt16 domainId, params OltIgmpPerGroupRangeEntry[] entries) : this()
		{
			this.DomainId = domainId;
			this.Entries.AddRange(entries);
		}
		
		//Properties
		UInt16 IMessagePart.MessageID
		{
			get
			{
				return 458;
			}
		}
		
		//Methods
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new DeleteOltIPMulticastGroupRangeResponse()));
		}
		
		/// <summary>
		/// Send is TrySend followed by ThrowErrorExceptions, so use TrySend to look at a failed
		/// result without that call.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			SendResult result = TrySend(olt);
        	result.ThrowErrorExceptions();
        	return result;
		}
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new DeleteOltIPMulticastGroupRangeResponse(), timeout));
		}
		
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
        	result.ThrowErrorExceptions();
        	return result;
		}
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new DeleteOltIPMulticastGroupRangeResponse(), timeoutMs));
		}
		
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
        	result.ThrowErrorExceptions();
        	return result;
		}
		
	
    	

		public bool Equals(DeleteOltIPMulticastGroupRangeRequest other)
		{
			if (other == null)
				return false;
			
			return base.Equals(other);
		}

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
		
		
		public DeleteOltIPMulticastGroupRangeRequest Clone()
		{
		    DeleteOltIPMulticastGroupRangeRequest other = new DeleteOltIPMulticastGroupRangeRequest();
			
			other.DomainId = this.DomainId;
			// Entries is assigned the result of Entries.Clone rather than the same reference.
			other.Entries = this.Entries.Clone();
			
		    return other;
		}
		
		object ICloneable.Clone()
		{
		    return this.Clone();
		}
		public GetOltIPMulticastGroupRangeResponse ToGetResponse()
		{
		    GetOltIPMulticastGroupRangeResponse other = new GetOltIPMulticastGroupRangeResponse();
			
			other.DomainId = this.DomainId;
			other.Entries = this.Entries.Clone();
			
		    return other;
		}
		
		public AddOltIPMulticastGroupRangeRequest ToAddRequest()
		{
		    AddOltIPMulticastGroupRangeRequest other = new AddOltIPMulticastGroupRangeRequest();
			
			other.DomainId = this.DomainId;
			other.Entries = this.Entries.Clone();
			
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
					// On success the DomainId echoed by the response must equal the one sent, or
					// the constructor throws IDFieldMismatchException. For example, sending
					// DomainId 5 and getting 6 back throws, with 5 and 6 in the message.
					if (!Request.DomainId.Equals(Response.DomainId))
						throw new IDFieldMismatchException(string.Format("ID field mismatch! DomainId value was {0}, is now {1}", Request.DomainId, Response.DomainId));
				}
			}
			
			
			public new DeleteOltIPMulticastGroupRangeRequest Request
			{ 
				get { return (DeleteOltIPMulticastGroupRangeRequest)base.Request; }
			}
			
			public new DeleteOltIPMulticastGroupRangeResponse Response
			{ 
				get { return (DeleteOltIPMulticastGroupRangeResponse)base.Response; }
			}
		}
	}
}
