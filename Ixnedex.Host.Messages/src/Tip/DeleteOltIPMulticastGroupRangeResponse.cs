/*
 * Defines the reply to the delete-group-range request, sharing message number 458 with it. It
 * takes only DomainId, along with packing and length, from GetOltIPMulticastGroupRangeRequestBase.
 * Clone, ToGetRequest and ToAddResponse each build a new object of their type with DomainId
 * copied, and the descriptor's response converters call the two To methods.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	public class DeleteOltIPMulticastGroupRangeResponse : GetOltIPMulticastGroupRangeRequestBase, IMessageResponse, IEquatable<DeleteOltIPMulticastGroupRangeResponse>
	{
	
		//Constructors
		public DeleteOltIPMulticastGroupRangeResponse() : base()
		{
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
		
		
	
    	

		public bool Equals(DeleteOltIPMulticastGroupRangeResponse other)
		{
			if (other == null)
				return false;
			
			return base.Equals(other);
		}

		/// <summary>
		/// No fields are added here, so the bytes written, the bytes read and the length reported
		/// are exactly those of the base class.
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
		
		
		/// <summary>
		/// DomainId is a UInt16, so it is copied by value and nothing is shared with the copy.
		/// </summary>
		public DeleteOltIPMulticastGroupRangeResponse Clone()
		{
		    DeleteOltIPMulticastGroupRangeResponse other = new DeleteOltIPMulticastGroupRangeResponse();
			
			other.DomainId = this.DomainId;
			
		    return other;
		}
		
		object ICloneable.Clone()
		{
		    return this.Clone();
		}
		public GetOltIPMulticastGroupRangeRequest ToGetRequest()
		{
		    GetOltIPMulticastGroupRangeRequest other = new GetOltIPMulticastGroupRangeRequest();
			
			other.DomainId = this.DomainId;
			
		    return other;
		}
		
		public AddOltIPMulticastGroupRangeResponse ToAddResponse()
		{
		    AddOltIPMulticastGroupRangeResponse other = new AddOltIPMulticastGroupRangeResponse();
			
			other.DomainId = this.DomainId;
			
		    return other;
		}
		
		
		


	}
}
