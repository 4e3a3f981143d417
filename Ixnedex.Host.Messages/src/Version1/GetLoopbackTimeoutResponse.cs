using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Response carrying the loopback failsafe timeout.
    /// </summary>
    public class GetLoopbackTimeoutResponse : GetLoopbackTimeoutResponseBase, 
        IMessageResponse, 
        IEquatable<GetLoopbackTimeoutResponse>, 
        ICloneable
    {
        #region IMessageResponse Members

        /// <summary>
        /// Must stay equal to the request's ID of 0x0002 so responses match their requests.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 0x0002; } }

        #endregion

        #region IEquatable<GetLoopbackTimeoutResponse> Members
        
        /// <summary>
        /// Test to see if this object is equal to anoth.
        /// </summary>
        /// <param name="other">The other object</param>
        /// <returns>True if equal otherwise false.</returns>
        public bool Equals(GetLoopbackTimeoutResponse other)
        {
            if (other == null)
                return false;
            // Compares through the base class, which holds Timeout.
            return base.Equals(other);
        }

        #endregion

        #region IPackable
        /// <summary>
        /// Pack this object into binary
        /// </summary>
        /// <param name="writer">the binary writer to use</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpack this object from binary.
        /// </summary>
        /// <param name="reader">the binary reader to use</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Get the byte length of this object.
        /// </summary>
        /// <returns>The length in bytes</returns>
        public override int GetByteLength()
        {
            int result = 0;
            // All the bytes come from the base, which holds Timeout.
            result += base.GetByteLength();
            return result;
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Create an equivalent object that isn't linked to this one.
        /// </summary>
        /// <returns>The new cloned object.</returns>
        public GetLoopbackTimeoutResponse Clone()
        {
            GetLoopbackTimeoutResponse result = new GetLoopbackTimeoutResponse();
            // Timeout is the only value copied. Any new field in the base would need copying here
            // as well.
            result.Timeout = this.Timeout;
            
            return result;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        /// <summary>
        /// Convert a get response into a set request.
        /// </summary>
        /// <returns>The new set request</returns>
        public SetLoopbackTimeoutRequest ToSetRequest()
        {
            // Copies the timeout into a set request, so a value read from the OLT can be written
            // back unchanged.
            SetLoopbackTimeoutRequest result = new SetLoopbackTimeoutRequest();
            result.Timeout = this.Timeout;
            
            return result;
        }
    }
}
