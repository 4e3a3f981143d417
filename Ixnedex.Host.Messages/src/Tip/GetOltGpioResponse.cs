using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Response to the legacy GPIO get message. It adds nothing to the fields and wire layout of
    /// its base class, so equality, packing and length all defer to that base.
    /// </summary>
    public class GetOltGpioResponse : GetOltGpioResponseBase, IMessageResponse, IEquatable<GetOltGpioResponse>
    {
        /// <summary>
        /// Initialize a new instance of the <see cref="GetOltGpioResponse"/> class.
        /// </summary>
        public GetOltGpioResponse()
        {
        }

        #region IMessagePart Implementation
        /// <summary>
        /// This is the message ID associated with this message.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // The same ID (72) is used by the matching request, and the descriptor registers both
            // types under it. The paired set message is 73.
            get { return 72; }
        }

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.
        /// </param>
        /// <returns>
        /// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
        /// </returns>
        public bool Equals(GetOltGpioResponse other)
        {
            // The cast to object makes this a reference null check. Without it, an overloaded
            // equality operator on the base could be called instead, which could recurse.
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
            // This type adds no fields, so the length is just the base length. Any field added
            // here must be counted in this total and also written in Pack.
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
        public GetOltGpioResponse Clone()
        {
            // All three fields are value types (byte, enum, bool), so copying them directly gives
            // a full deep copy.
            GetOltGpioResponse newCopy = new GetOltGpioResponse();
            newCopy.PinIdx = PinIdx;
            newCopy.Dir = Dir;
            newCopy.Val = Val;
            return newCopy;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        #region Converters
        /// <summary>
        /// Converts this message into the corresponding request.
        /// </summary>
        /// <returns>The new request object.</returns>
        public SetOltGpioRequest ToSetRequest()
        {
           // This carries the pin, direction and value read from the device into a set request.
           // Sending it back to the device writes the same state again.
           SetOltGpioRequest newRequest = new SetOltGpioRequest();
           newRequest.PinIdx = PinIdx;
           newRequest.Dir = Dir;
           newRequest.Val = Val;
           return newRequest;
        }

        #endregion
    }
}
