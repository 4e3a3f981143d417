using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Response to message 388. It carries the link plus the bridging type, the MAC table limit,
    /// and three queue labels.
    /// </summary>
    public class GetOltBridgingModeResponse : GetOltBridgingModeResponseBase, IMessageResponse, IEquatable<GetOltBridgingModeResponse>
    {
        /// <summary>
        /// Initialize a new instance of the <see cref="GetOltBridgingModeResponse"/> class.
        /// </summary>
        public GetOltBridgingModeResponse()
        {
        }

        #region IMessagePart Implementation
        /// <summary>
        /// This is the message ID associated with this message.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 388; }
        }

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.
        /// </param>
        /// <returns>
        /// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
        /// </returns>
        public bool Equals(GetOltBridgingModeResponse other)
        {
            if ((object)other == null)
            {
                return false;
            }
            return base.Equals(other);
        }

        /// <summary>
        /// Encode to the binary writer.
        /// </summary>
        /// <param name="writer">Where to write the data.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Decode from the binary reader.
        /// </summary>
        /// <param name="reader">Where to read the data from.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Get the number of bytes the data will take to pack.
        /// </summary>
        /// <returns>number of bytes this will take to pack.</returns>
        public override int GetByteLength()
        {
            int accumulator = 0;
            accumulator += base.GetByteLength();
            return accumulator;
        }
        #endregion
        
        #region Clone
        /// <summary>
        /// Create a deep copy of this instance.
        /// </summary>
        /// <returns>A copy of this instance.</returns>
        public GetOltBridgingModeResponse Clone()
        {
            // Link and the three queue labels are cloned, while the bridging type and the limit
            // are value copies. This keeps the copy independent of the source.
            GetOltBridgingModeResponse newCopy = new GetOltBridgingModeResponse();
            newCopy.Link = this.Link.Clone();
            newCopy.BridgingType = this.BridgingType;
            newCopy.MacTableEntryLimit = this.MacTableEntryLimit;
            newCopy.DownstreamQueue = this.DownstreamQueue.Clone();
            newCopy.UpstreamQueue = this.UpstreamQueue.Clone();
            newCopy.McastQueue = this.McastQueue.Clone();
            return newCopy;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        #region Converters
        /// <summary>
        /// Converts this message into the corresponding request.
        /// </summary>
        /// <returns>The new request object.</returns>
        public SetOltBridgingModeRequest ToSetRequest()
        {
           // This builds a set request (message 389) that writes back the settings just read. The
           // reference fields are cloned, so later edits to the request do not change this
           // response.
           SetOltBridgingModeRequest newRequest = new SetOltBridgingModeRequest();
           newRequest.Link = Link.Clone();
           newRequest.BridgingType = BridgingType;
           newRequest.MacTableEntryLimit = MacTableEntryLimit;
           newRequest.DownstreamQueue = DownstreamQueue.Clone();
           newRequest.UpstreamQueue = UpstreamQueue.Clone();
           newRequest.McastQueue = McastQueue.Clone();
           return newRequest;
        }

        #endregion
    }
}
