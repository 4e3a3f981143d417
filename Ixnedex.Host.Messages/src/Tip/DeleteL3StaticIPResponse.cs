/*
 * Defines the reply to the delete-L3-static-IP request, sharing message number 173 with it. It
 * carries only Target from SetL3StaticIPResponseBase and uses that base's packing and length as
 * they are. Clone and ToSetResponse copy Target through its own Clone into a new delete response
 * or set response; the descriptor's response converter calls ToSetResponse.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	public class DeleteL3StaticIPResponse : SetL3StaticIPResponseBase, IMessageResponse, IEquatable<DeleteL3StaticIPResponse>
	{
	
		//Constructors
		public DeleteL3StaticIPResponse() : base()
		{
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
		
		
	
    	

		public bool Equals(DeleteL3StaticIPResponse other)
		{
			// A null argument gives false, and otherwise the comparison is left to the base class.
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
		
		
		public DeleteL3StaticIPResponse Clone()
		{
		    DeleteL3StaticIPResponse other = new DeleteL3StaticIPResponse();
			
			other.Target = this.Target.Clone();
			
		    return other;
		}
		
		object ICloneable.Clone()
		{
		    return this.Clone();
		}
		public SetL3StaticIPResponse ToSetResponse()
		{
		    SetL3StaticIPResponse other = new SetL3StaticIPResponse();
			
			other.Target = this.Target.Clone();
			
		    return other;
		}
		
		
		


	}
}
