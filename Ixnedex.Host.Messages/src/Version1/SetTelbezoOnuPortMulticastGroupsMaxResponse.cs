using System;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Set TELBEZO ONU Port Multicast Groups Max response
    /// </summary>
    public class SetTelbezoOnuPortMulticastGroupsMaxResponse : GetTelbezoOnuPortMulticastGroupsMaxRequestBase, IMessageResponse, IEquatable<SetTelbezoOnuPortMulticastGroupsMaxResponse>
    {
        #region Construction
        /// <summary>
        /// Default constructor
        /// </summary>
        public SetTelbezoOnuPortMulticastGroupsMaxResponse() {}
        #endregion
 
        #region IMessagePart Members

        /// <summary>
        /// Message ID
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // This must match the request's ID 0x011b so that the reply is paired with the
            // request.
            get { return 0x011b; }
        }

        #endregion

        #region IEquatable<SetTelbezoOnuPortMulticastGroupsMaxResponse> Members

        /// <summary>
        /// Test for equality
        /// </summary>
        /// <param name="other">The object to test against</param>
        /// <returns>True if equal, false otherwise</returns>
        public bool Equals(SetTelbezoOnuPortMulticastGroupsMaxResponse other)
        {
            if (other == null) return false;
            // Only TargetPort is compared, because the Set response carries no group count.
            return base.Equals(other);
        }

        #endregion

        #region Packing/Unpacking
        /// <summary>
        /// Packs the message instance into the binary writer.
        /// </summary>
        /// <param name="writer">The binary writer to pack into.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks the message instance from the binary reader.
        /// </summary>
        /// <param name="reader">The binary reader to retrieve the data from.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion
        
        #region IByteLength Members

        /// <summary>
        /// Gets the byte length.
        /// </summary>
        /// <value>The byte length.</value>
        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }
        #endregion

        #region ICloneable members
        /// <summary>
        /// Creates a duplicate of this instance.
        /// </summary>
        /// <returns>A copy of this instance</returns>
        public SetTelbezoOnuPortMulticastGroupsMaxResponse Clone()
        {
            // Only the port is copied, because this response has no other field.
            var other = new SetTelbezoOnuPortMulticastGroupsMaxResponse();
            other.TargetPort = TargetPort.Clone();
            return other;
        }

        /// <summary>
        /// Creates a duplicate of this instance.
        /// </summary>
        /// <returns>A copy of this instance</returns>
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        /// <summary>
        /// Convert to get request, for simulator/testing purposes
        /// </summary>
        /// <returns></returns>
        public GetTelbezoOnuPortMulticastGroupsMaxRequest ToGetRequest()
        {
            // The Get request needs only the port, which is the field this response echoes back.
            var request = new GetTelbezoOnuPortMulticastGroupsMaxRequest();
            request.TargetPort = TargetPort.Clone();
            return request;
        }
    }
}
