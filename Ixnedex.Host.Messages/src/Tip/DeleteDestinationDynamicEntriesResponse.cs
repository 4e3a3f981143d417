/*
 * Defines the reply to message 529, carrying only the destination ID held by
 * GetDestinationDynamicEntriesRequestBase. The request's SendResult compares this DestID with the
 * one it sent. Packing, length and equality all defer to the base class. Clone and the conversion
 * methods copy DestID alone into a new object.
 */
using System;
using System.IO;
using System.ComponentModel.Composition;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public class DeleteDestinationDynamicEntriesResponse : GetDestinationDynamicEntriesRequestBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<DeleteDestinationDynamicEntriesResponse>
	{
		public DeleteDestinationDynamicEntriesResponse()
		{
		}

		/// <summary>
		/// Matches the 529 returned by DeleteDestinationDynamicEntriesRequest, which pairs the two
		/// parts.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 529; } }
        #region Implementation of IEquatable<DeleteDestinationDynamicEntriesResponse>
        
        public bool Equals(DeleteDestinationDynamicEntriesResponse other)
        {
            if (other == null) 
                return false;
            
            return true
            	&& base.Equals(other);
        }
        #endregion

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
			base.Unpack(reader);
        }
#region IHasByteLength Members

		public override int GetByteLength()
		{
			int length = 0;
			
			// This type has no fields of its own, so the length is exactly the base length.
			length += base.GetByteLength();
			return length;
		}

		#endregion
#region Clone
        public new DeleteDestinationDynamicEntriesResponse Clone()
        {
            DeleteDestinationDynamicEntriesResponse item = new DeleteDestinationDynamicEntriesResponse();
            
            // Only DestID is copied, since no MAC list belongs to this type.
            item.DestID = this.DestID;
            return item;
        }
        
        object ICloneable.Clone()
        {
            return this.Clone();
        }
#endregion

        // Inherited Conversion Methods
        public GetDestinationDynamicEntriesRequest ToGetRequest()
        {
            // Produces a get request for the same destination.
            GetDestinationDynamicEntriesRequest item = new GetDestinationDynamicEntriesRequest();
            item.DestID = this.DestID;
            return item;
        }

        public AddDestinationDynamicEntriesResponse ToAddResponse()
        {
            AddDestinationDynamicEntriesResponse item = new AddDestinationDynamicEntriesResponse();
            item.DestID = this.DestID;
            return item;
        }

	}
}
