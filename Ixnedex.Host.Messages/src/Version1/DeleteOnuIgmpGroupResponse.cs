/*
 * Holds the reply to message 150. Its only field in use is the Onu inherited from
 * GetOnuIgmpGroupsRequestBase. Packing, unpacking, sizing and equality all defer to that base.
 * Clone and the two To methods copy just the Onu, into a new reply, a Get groups request or an Add
 * group response.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Delete IGMP group on an ONU response
    /// </summary>
    
    // Category: IGMP
    public class DeleteOnuIgmpGroupResponse
        : GetOnuIgmpGroupsRequestBase
        , IMessageResponse
        , IEquatable<DeleteOnuIgmpGroupResponse>
    {
        
        public DeleteOnuIgmpGroupResponse()
        {
        }
        
        #region IMessagePart Members
        
        ushort IMessagePart.MessageID
        {
            get { return (ushort)150; }
        }
        
        #endregion
        
        
        #region IEquatable<DeleteOnuIgmpGroupResponse> Members
        
        /// <summary>
        /// Null gives false, and everything else uses the base class equality.
        /// </summary>
        public bool Equals(DeleteOnuIgmpGroupResponse other)
        {
            if (ReferenceEquals(other, null)) 
            {
                return false;
            }
            return 
                base.Equals(other);
        }
        #endregion

        #region IPackable Members
        
        /// <summary>
        /// Adds no fields of its own, so the layout and length are exactly those of the base.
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
            int bytes = 0;

            bytes += base.GetByteLength();
            return bytes;
        }
        #endregion




        /// <summary>
        /// Copies the Onu through its own Clone, so the new reply does not share the address object
        /// with this one.
        /// </summary>
        public DeleteOnuIgmpGroupResponse Clone()
        {
            var result = new DeleteOnuIgmpGroupResponse();
            result.Onu = this.Onu.Clone();
            return result;
        }
        
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// The descriptor's response converters use this method and ToAddResponse. Each copies only
        /// the Onu, because neither this reply nor the targets hold a group list here.
        /// </summary>
        public GetOnuIgmpGroupsRequest ToGetRequest()
        {
            var result = new GetOnuIgmpGroupsRequest();
            result.Onu = this.Onu.Clone();
            return result;
        }
        
        public AddOnuIgmpGroupResponse ToAddResponse()
        {
            var result = new AddOnuIgmpGroupResponse();
            result.Onu = this.Onu.Clone();
            return result;
        }
    }
}
