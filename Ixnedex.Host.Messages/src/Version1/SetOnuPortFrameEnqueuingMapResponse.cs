using System;
using System.IO;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Response to setting the frame enqueuing map of an ONU port
    /// </summary>
    public class SetOnuPortFrameEnqueuingMapResponse : GetOnuPortFrameEnqueuingMapRequestBase, MessageFramework.IMessageResponse, ICloneable, IEquatable<SetOnuPortFrameEnqueuingMapResponse>
    {
        #region constructors
        /// <summary>
        /// Create a new instance of SetOnuPortFrameEnqueuingMapResponse with default values for all fields
        /// </summary>
        public SetOnuPortFrameEnqueuingMapResponse()
            : base()
        {
        }
        #endregion constructors

        #region MessagePart Members

        /// <summary>
        /// This ID must match the request's 198 for the response to be paired with it.
        /// </summary>
        ushort MessageFramework.IMessagePart.MessageID
        {
            get { return 198; }
        }

        #endregion
        #region equality testing

        /// <summary>
        /// Determines if this object equals another object.  The test returns false if other is null
        /// Otherwise tests all fields except constants.
        /// </summary>
        /// <param name="other">The object to test for equality</param>
        /// <returns>True if other has the same field values</returns>
        public bool Equals(SetOnuPortFrameEnqueuingMapResponse other)
        {
            if (other == null)
                return false;

            // Equality covers only the inherited OnuPort ID field.
            return base.Equals(other);
        }

        #endregion equality testing

        #region packing and unpacking
        /// <summary>
        /// A Message Framework helper function to convert message fields to wire format
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// A Message Framework helper function to convert message fields from wire format to a message
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Return the number of bytes used when this message is packed
        /// </summary>
        /// <returns>The number of bytes that the message is when packed for transmission</returns>
        public override int GetByteLength() 
        {
            int retVal = base.GetByteLength();

            return retVal;
        }
        #endregion packing and unpacking

        #region cloning
        /// <summary>
        /// Create a clone of the current SetOnuPortFrameEnqueuingMapResponse object
        /// </summary>
        /// <returns>A new instance of the SetOnuPortFrameEnqueuingMapResponse object set to all of the current object's values</returns>
        public SetOnuPortFrameEnqueuingMapResponse Clone() {
            SetOnuPortFrameEnqueuingMapResponse retVal = new SetOnuPortFrameEnqueuingMapResponse();
            // Only OnuPort is copied, because the response has no other fields.
            retVal.OnuPort = this.OnuPort.Clone();
            return retVal;
        }

        /// <summary>
        /// Create a clone of the current SetOnuPortFrameEnqueuingMapResponse object
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion cloning

        #region get/set conversions
        /// <summary>
        /// Create a new message structure for the Get request that goes with this very SetOnuPortFrameEnqueuingMapResponse
        /// </summary>
        /// <returns>A new message of the type GetOnuPortFrameEnqueuingMapRequest, with the ID fields copied from the current message</returns>
        public GetOnuPortFrameEnqueuingMapRequest ToGetRequest()
        {
            GetOnuPortFrameEnqueuingMapRequest retVal = new GetOnuPortFrameEnqueuingMapRequest();
            // Only the ID field is carried over into the Get request.
            retVal.OnuPort = this.OnuPort.Clone();
            return retVal;
        }
        #endregion get/set conversions
    }
}
