using System;
using System.Linq;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Enable an OLT
    /// </summary>
    public sealed class EnableOltResponse : PackableBase, IMessageResponse, IEquatable<EnableOltResponse>
    {///This message has no fields.

        /// <summary>
        /// Create a new instance of EnableOltResponse
        /// </summary>
        public EnableOltResponse()
        {
        }
        

        ushort IMessagePart.MessageID
        {
            // This must match EnableOltRequest's ID, 0x0008, so the acknowledgement is paired with
            // it.
            get { return 0x0008; }
        }

        /// <summary>
        /// Check for equality with another instance of EnableOltResponse
        /// </summary>
        /// <param name="other">instance to compare to this for equality</param>
        /// <returns>true if they are equal. false otherwise</returns>
        public bool Equals(EnableOltResponse other)
        {
            // The reply has no fields, so any two non-null instances are equal.
            if (other == null) return false;
			return true;

        }

        /// <summary>
        /// Pack this EnableOltResponse to a stream
        /// </summary>
        /// <param name="writer">binary writer to write the binary stream</param>
        public override void Pack(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Unpack data from a stream to create a EnableOltResponse
        /// </summary>
        /// <param name="reader">binary reader that has access to the packed data</param>
        public override void Unpack(BinaryReader reader)
        {
        }

        /// <summary>
        /// Get the unpacked size of this message. This value can be cached as messages are immutable.
        /// </summary>
        /// <returns></returns>
        public int GetByteLength()
        {
            // Zero bytes. The reply is only an acknowledgement.
            int length = 0;

            return length;
        }

        /// <summary>
        /// Create a deep copy of this instance
        /// </summary>
        /// <returns>copied instance</returns>
        public EnableOltResponse Clone()
        {
            // There is no state to copy, so a new instance is a full copy.
            EnableOltResponse copy = new EnableOltResponse();

            return copy;
        }

        /// <summary>
        /// Create a deep copy of this instance
        /// </summary>
        /// <returns>copied instance</returns>
        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
