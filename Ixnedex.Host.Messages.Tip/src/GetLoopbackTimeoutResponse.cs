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
    public sealed class GetLoopbackTimeoutResponse : PackableBase, IMessageResponse, IEquatable<GetLoopbackTimeoutResponse>
    {
        /// <summary>
        /// Holds the raw wire value in units of 100 ms. For example, 50 means 5 seconds, and the
        /// largest value, 65535, means 6553.5 seconds.
        /// </summary>
        private ushort timeout;

        /// <summary>
        /// Time to wait before automatically disabling loopback. Units of 100ms
        /// </summary>
        public ushort Timeout
        {
            get { return timeout; }
            set { timeout = value; }
        }


        /// <summary>
        /// Create a new instance of GetLoopbackTimeoutResponse
        /// </summary>
        public GetLoopbackTimeoutResponse()
        {
        
            // Starts at zero so that a new instance packs a defined value before any field is set.
            timeout = 0;
        }
        

        /// <summary>
        /// This must match the descriptor's MessageID of 2 so that replies are paired with the
        /// GetLoopbackTimeout message.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 0x0002; }
        }

        /// <summary>
        /// Check for equality with another instance of GetLoopbackTimeoutResponse
        /// </summary>
        /// <param name="other">instance to compare to this for equality</param>
        /// <returns>true if they are equal. false otherwise</returns>
        public bool Equals(GetLoopbackTimeoutResponse other)
        {
            // A null argument is never equal. Two non-null instances are equal when their only
            // field, Timeout, is equal.
            if (other == null) return false;
			return this.Timeout.Equals(other.Timeout);

        }

        /// <summary>
        /// Pack this GetLoopbackTimeoutResponse to a stream
        /// </summary>
        /// <param name="writer">binary writer to write the binary stream</param>
        public override void Pack(BinaryWriter writer)
        {
            // BinaryWriter writes the ushort as 2 bytes, low byte first. For example, 300 is
            // written as 0x2C 0x01.
            writer.Write(this.Timeout);
        }

        /// <summary>
        /// Unpack data from a stream to create a GetLoopbackTimeoutResponse
        /// </summary>
        /// <param name="reader">binary reader that has access to the packed data</param>
        public override void Unpack(BinaryReader reader)
        {
            // Reads exactly 2 bytes, little-endian, in the same layout Pack writes. It throws if
            // fewer than 2 bytes remain.
            this.Timeout = reader.ReadUInt16();
        }

        /// <summary>
        /// Get the unpacked size of this message. This value can be cached as messages are immutable.
        /// </summary>
        /// <returns></returns>
        public int GetByteLength()
        {
            // The size is fixed at 2 bytes, the one ushort field. It must stay in step with Pack
            // and Unpack if fields are added.
            int length = 0;
            length += 2;

            return length;
        }

        /// <summary>
        /// Create a deep copy of this instance
        /// </summary>
        /// <returns>copied instance</returns>
        public GetLoopbackTimeoutResponse Clone()
        {
            // Timeout is a value type, so copying it is enough to make the copy independent of
            // this instance.
            GetLoopbackTimeoutResponse copy = new GetLoopbackTimeoutResponse();
			copy.Timeout = this.Timeout;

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
        #region GET/SET converter

        /// <summary>
        /// Create a SetLoopbackTimeoutRequest with the same sub-message fields as this GetLoopbackTimeoutResponse
        /// </summary>
        /// <returns>converted message</returns>
        public SetLoopbackTimeoutRequest ToSetRequest()
        {
            // Builds a set request carrying the timeout just read. Sending it back restores the
            // same value on the terminal.
            SetLoopbackTimeoutRequest request = new SetLoopbackTimeoutRequest();
            request.Timeout = this.Timeout;
			return request;
        }

        #endregion
    }
}
