using System;
using System.Linq;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Wrapper class for the SetLayer3DhcpParameters Response message.
    /// </summary>
    /// <remarks>
    /// Use an instance of this class to send a SetLayer3DhcpParameters request to the Oam engine.
    /// </remarks>
    public class SetLayer3DhcpParametersResponse
        : GetLayer3DhcpParametersRequestBase,
            IMessageResponse,
            IEquatable<SetLayer3DhcpParametersResponse>
    {
        /// <summary>
        /// Default constructor for the SetLayer3DhcpParametersResponse class.
        /// </summary>
        public SetLayer3DhcpParametersResponse()
            :base() { }

        /// <summary>
        /// The MessageID to indicate that this instance is a SetLayer3DhcpParametersResponse message.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return (UInt16)(0xA7); } }

        /// <summary>
        /// Returns true if this instance of SetLayer3DhcpParametersResponse and another SetLayer3DhcpParametersResponse object instance have the same value.
        /// </summary>
        /// <param name="other">A SetLayer3DhcpParametersResponse object to compare to this instance.</param>
        /// <returns>true if other has the same value as this instance, false otherwise.</returns>
        public new bool Equals(SetLayer3DhcpParametersResponse other)
        {
            // Only null is unequal, because the base class carries no data.
            if ((object)other == null) { return false; }
            return base.Equals(other);
        }

        /// <summary>
        /// Packs this instance into a byte array using a BinaryWriter to perform the low-level operations
        /// </summary>
        /// <param name="writer">A BinaryWriter instance that will be used to pack this instance into a byte array</param>
        public override void Pack(BinaryWriter writer)
        {
            // Writes nothing, because the base payload is empty. The reply to the set carries no
            // fields.
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks this instance from a byte array using a BinaryReader to perform the low-level operatoins
        /// </summary>
        /// <remarks>
        /// This updates the prooperty values for this instance of the class according to the binary data in the
        /// byte array that is going to be unpacked. After unpacking, consumers of SetLayer3DhcpParametersResponse instances are
        /// expected to know what they want to access and will want to access the appropriate property value.
        /// As always, bounds checking is the responsibility of the programmer.
        /// </remarks>
        /// <param name="reader">A BinaryReader that will be used to unpack this instance from a byte array</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Calculates the number of bytes that this instance will use when it is in packed data form.
        /// </summary>
        public override Int32 GetByteLength()
        {
            // Always zero, in line with the empty Pack.
            int byteCount = base.GetByteLength();
            return byteCount;
        }

        /// <summary>
        /// Creates a new SetLayer3DhcpParametersResponse object instance that contains the same value as this instance.
        /// </summary>
        /// <returns>A new SetLayer3DhcpParametersResponse object instance with the same value as this instance.</returns>
        public new SetLayer3DhcpParametersResponse Clone()
        {
            // A new empty instance is a full copy, since there is no state to carry over.
            var result = new SetLayer3DhcpParametersResponse();
            return result;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    
        /// <summary>
        /// Converts this SetLayer3DhcpParametersResponse response instance into a request instance using the same underlying data
        /// </summary>
        public GetLayer3DhcpParametersRequest ToGetRequest()
        {
            // The Get request takes no parameters, so there is nothing to copy from this response.
            GetLayer3DhcpParametersRequest request = new GetLayer3DhcpParametersRequest();
            return request;
        }
    }
}
