using System;
using System.Linq;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// This command gets and sets the loopback failsafe timeout value
    /// </summary>
    public sealed class SetLoopbackTimeoutResponse : PackableBase, IMessageResponse, IEquatable<SetLoopbackTimeoutResponse>
    {///This message has no fields.

        /// <summary>
        /// Create a new instance of SetLoopbackTimeoutResponse
        /// </summary>
        public SetLoopbackTimeoutResponse()
        {
        }
        

        /// <summary>
        /// Shares ID 0x0003 with SetLoopbackTimeoutRequest, so the reply is matched to that
        /// request.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 0x0003; }
        }

        /// <summary>
        /// Check for equality with another instance of SetLoopbackTimeoutResponse
        /// </summary>
        /// <param name="other">instance to compare to this for equality</param>
        /// <returns>true if they are equal. false otherwise</returns>
        public bool Equals(SetLoopbackTimeoutResponse other)
        {
            // The message has no fields, so any two non-null instances are equal.
            if (other == null) return false;
			return true;

        }

        /// <summary>
        /// Pack this SetLoopbackTimeoutResponse to a stream
        /// </summary>
        /// <param name="writer">binary writer to write the binary stream</param>
        public override void Pack(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Unpack data from a stream to create a SetLoopbackTimeoutResponse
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
            // Zero bytes, which matches the empty Pack and Unpack.
            int length = 0;

            return length;
        }

        /// <summary>
        /// Create a deep copy of this instance
        /// </summary>
        /// <returns>copied instance</returns>
        public SetLoopbackTimeoutResponse Clone()
        {
            // There is no state to copy, so a new instance is a full copy.
            SetLoopbackTimeoutResponse copy = new SetLoopbackTimeoutResponse();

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
        #region SET converter

        /// <summary>
        /// Create a GetLoopbackTimeoutRequest instance that has the same sub-message fields as this SetLoopbackTimeoutResponse
        /// </summary>
        /// <returns>converted message</returns>
		public GetLoopbackTimeoutRequest ToGetRequest()
        {	return new GetLoopbackTimeoutRequest();}
        #endregion
    }
}
