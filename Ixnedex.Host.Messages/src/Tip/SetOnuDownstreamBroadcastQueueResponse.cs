using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Packable/Unpackable object for FMC SetOnuDownstreamBroadcastQueueResponse messages.
    /// </summary>
    public class SetOnuDownstreamBroadcastQueueResponse : GetOnuDownstreamBroadcastQueueRequestBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetOnuDownstreamBroadcastQueueResponse>
    {
        #region Ctors
        /// <summary>
        /// Create a new instance of the SetOnuDownstreamBroadcastQueueResponse object
        /// </summary>
        public SetOnuDownstreamBroadcastQueueResponse()
        {

        }

        #endregion

        #region IMessagePart Members

        /// <summary>
        /// Gets this messages ID number.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // This shares ID 152 with the request; the framework tells them apart by direction.
            get { return 152; }
        }

        #endregion
        #region IEquatable<SetOnuDownstreamBroadcastQueueResponse> Members

        /// <summary>
        /// Compare this SetOnuDownstreamBroadcastQueueResponse to another.
        /// </summary>
        /// <param name="other">The SetOnuDownstreamBroadcastQueueResponse to compare to.</param>
        /// <returns>True if all values are equal, otherwise false.</returns>
        public bool Equals(SetOnuDownstreamBroadcastQueueResponse other)
        {
            if (other == null)
            {
                return false;
            }

            // No fields are added beyond the MAC, so the base comparison is the whole of equality.
            return base.Equals(other);
        }

        #endregion

        #region IBytePackable Members

        /// <summary>
        /// Pack the SetOnuDownstreamBroadcastQueueResponse to an IO writer.
        /// </summary>
        /// <param name="writer">The IO writer.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        #endregion

        #region IUnpackable Members

        /// <summary>
        /// Unpack the SetOnuDownstreamBroadcastQueueResponse from an IO reader.
        /// </summary>
        /// <param name="reader">The IO reader.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Return the number of bytes in the SetOnuDownstreamBroadcastQueueResponse when it is packed.
        /// </summary>
        /// <returns>The number of bytes the packet will occupy when packed.</returns>
        public override int GetByteLength()
        {
            int length = base.GetByteLength();

            return length;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Clone this SetOnuDownstreamBroadcastQueueResponse.
        /// </summary>
        /// <returns>A copy of this SetOnuDownstreamBroadcastQueueResponse.</returns>
        public SetOnuDownstreamBroadcastQueueResponse Clone()
        {
            SetOnuDownstreamBroadcastQueueResponse result = new SetOnuDownstreamBroadcastQueueResponse();
            // Only the MAC is copied, because it is the only field this response has.
            result.OnuMac = this.OnuMac.Clone();

            return result;
        }

        /// <summary>
        /// Create a copy of this SetOnuDownstreamBroadcastQueueResponse.
        /// </summary>
        /// <returns>A copy of this object.</returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        #region ToMessageObjectMethods

        /// <summary>
        /// Convert this response object into a request object of type GetOnuDownstreamBroadcastQueueRequest.
        /// </summary>
        /// <returns>An equivalent GetOnuDownstreamBroadcastQueueRequest for this object.</returns>  
        public GetOnuDownstreamBroadcastQueueRequest ToGetRequest()
        {
            GetOnuDownstreamBroadcastQueueRequest result = new GetOnuDownstreamBroadcastQueueRequest();

            // The echoed MAC becomes the Get request's identity, so the current queues can be read
            // back.
            result.OnuMac = this.OnuMac.Clone();

            return result;
        }

        #endregion //ToMessageObjectMethods

    }
}
