using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Response message of the SetPppoeParametersLegacy message.
    /// </summary>
    public sealed class SetPppoeParametersLegacyResponse : PackableBase, IMessageResponse, IEquatable<SetPppoeParametersLegacyResponse>, ICloneable    {


        /// <summary>
        /// Initializes a new instance of the SetPppoeParametersLegacyResponse class.
        /// </summary>
        public SetPppoeParametersLegacyResponse()
            : base()
        {
        }

        /// <summary>
        /// Gets the message ID for this message part. 
        /// </summary>
        /// <value>
        /// The message ID for this message part.
        /// </value>
        UInt16 IMessagePart.MessageID
        {
            get
            {
                // Shares the request's ID of 255, and must stay equal to
                // SetPppoeParametersLegacyDescriptor.MessageID.
                return 255;
            }
        }

        /// <summary>
        /// Checks if this object is equal to another object.
        /// </summary>
        /// <param name="other">The value being compared to the current instance.</param>
        /// <returns>
        /// true if the two objects are the same; otherwise, false.
        /// </returns>
        public bool Equals(SetPppoeParametersLegacyResponse other)
        {
            // Any two non-null responses are equal, because the class has no fields to compare.
            if ((object)other == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Serializes all the fields in this object to binary data.
        /// </summary>
        /// <param name="writer">A BinaryWriter to send the binary data to.</param>
        public override void Pack(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Sets the fields in this object from binary data.
        /// </summary>
        /// <param name="reader">A BinaryReader to retrieve the binary data from.</param>
        public override void Unpack(BinaryReader reader)
        {
        }

        /// <summary>
        /// Returns the number of bytes in this object when it is serialized.
        /// </summary>
        /// <returns>
        /// The number of bytes in this object.
        /// </returns>
        public int GetByteLength()
        {
            // Stays 0 to match the empty Pack and Unpack; adding a field means changing all three
            // together.
            int length = 0;
            return length;
        }

        /// <summary>
        /// Creates a new instance of SetPppoeParametersLegacyResponse with all the same values as this one.
        /// </summary>
        /// <returns>
        /// A new instance of SetPppoeParametersLegacyResponse containing all the same values as this one.
        /// </returns>
        public new SetPppoeParametersLegacyResponse Clone()
        {
            SetPppoeParametersLegacyResponse clone = new SetPppoeParametersLegacyResponse();
            return clone;
        }

        /// <summary>
        /// Creates a new instance of SetPppoeParametersLegacyResponse with all the same values as this one.
        /// </summary>
        /// <returns>
        /// A new instance of SetPppoeParametersLegacyResponse containing all the same values as this one.
        /// </returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Converts this messge to a GetPppoeParametersLegacyRequest.
        /// </summary>
        /// <returns>
        /// A new instance of GetPppoeParametersLegacyRequest containing converted values from this response.
        /// </returns>
        public GetPppoeParametersLegacyRequest ToGetRequest()
        {
            // The get request is created with no values copied in, since this reply has nothing to
            // carry over.
            GetPppoeParametersLegacyRequest result = new GetPppoeParametersLegacyRequest();
            return result;
        }

    }
}
