using System;
using System.Linq;
using System.IO;

using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Gets dhcp parameters
    /// </summary>
    public class GetLayer3DhcpParametersRequestBase : PackableNotifyBase, IEquatable<GetLayer3DhcpParametersRequestBase>
    {
        /// <summary>
        /// The request side of this message has an empty payload. Pack and Unpack do nothing and
        /// GetByteLength is zero.
        /// </summary>
        public GetLayer3DhcpParametersRequestBase()
            :base() { }

        /// <summary>
        /// Returns true if this instance of GetLayer3DhcpParametersRequestBase and another GetLayer3DhcpParametersRequestBase object instance have the same value.
        /// </summary>
        /// <param name="other">A GetLayer3DhcpParametersRequestBase object to compare to this instance.</param>
        /// <returns>true if other has the same value as this instance, false otherwise.</returns>
        public bool Equals(GetLayer3DhcpParametersRequestBase other)
        {
            // With no fields, any two non-null instances are equal.
            if ((object)other == null) { return false; }
            return
                true;
        }

        /// <summary>
        /// Packs this instance into a byte array using a BinaryWriter to perform the low-level operations
        /// </summary>
        /// <param name="writer">A BinaryWriter instance that will be used to pack this instance into a byte array</param>
        public override void Pack(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Unpacks this instance from a byte array using a BinaryReader to perform the low-level operatoins
        /// </summary>
        /// <remarks>
        /// This updates the prooperty values for this instance of the class according to the binary data in the
        /// byte array that is going to be unpacked. After unpacking, consumers of GetLayer3DhcpParametersRequestBase instances are
        /// expected to know what they want to access and will want to access the appropriate property value.
        /// As always, bounds checking is the responsibility of the programmer.
        /// </remarks>
        /// <param name="reader">A BinaryReader that will be used to unpack this instance from a byte array</param>
        public override void Unpack(BinaryReader reader)
        {
        }

        /// <summary>
        /// Calculates the number of bytes that this instance will use when it is in packed data form.
        /// </summary>
        public virtual int GetByteLength()
        {
            // The length stays zero because Pack writes nothing. It must change together with Pack
            // if fields are ever added.
            int byteCount = 0;
            return byteCount;
        }
    }
}
