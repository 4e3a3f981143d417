using System;
using System.Linq;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.Messages.Version1;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Reply to message 0x95; it echoes only the ONU address, which SendResult checks against the
    /// request.
    /// </summary>
    public class AddOnuIgmpGroupResponse : GetOnuIgmpGroupsRequestBase, IMessageResponse, IEquatable<AddOnuIgmpGroupResponse>
    {
        public AddOnuIgmpGroupResponse()
        {
        }
        
        #region IMessageClassifier Members

        ushort IMessagePart.MessageID { get { return 0x95; } }
        

        #endregion
        #region IEquatable<AddOnuIgmpGroupResponse> Members

        public bool Equals(AddOnuIgmpGroupResponse other)
        {
            if (other == null)
                return false;
            
            return base.Equals(other);
        }

        #endregion
        
        #region IBytePackable Members

        /// <summary>
        /// Serialise the message into the given binary stream
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Construct the message using the values from a binary stream
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Determine how long this message will take when serialised
        /// </summary>
        public override int GetByteLength()
        {
            int count = base.GetByteLength();
            
            return count;
        }

        #endregion
        
        /// <summary>
        /// Create a copy of this message, initialised to its current value
        /// </summary>
        public new AddOnuIgmpGroupResponse Clone()
        {
            var result = new AddOnuIgmpGroupResponse();
            
            // Only the address is copied because this reply carries no other fields.
            result.Onu = Onu.Clone();
            
            return result;
        }

        /// <summary>
        /// Create a copy of this message, initialised to its current value
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }
        
        #region IIsPartOfMessageExchange Members

        /// <summary>
        /// Generate a Get ONU IGMP Groups request holding this message's values
        /// </summary>
        /// <returns>The request</returns>
        public GetOnuIgmpGroupsRequest ToGetRequest()
        {
            var result = new GetOnuIgmpGroupsRequest();
            result.Onu = Onu.Clone();
            return result;
        }

        /// <summary>
        /// Generate a Delete ONU IGMP Group response holding this message's values
        /// </summary>
        /// <returns>The response</returns>
        public DeleteOnuIgmpGroupResponse ToDeleteResponse()
        {
            var result = new DeleteOnuIgmpGroupResponse();
            result.Onu = Onu.Clone();
            return result;
        }

        #endregion
    }
}
