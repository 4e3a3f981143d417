using System;
using System.Linq;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Wrapper class for the SetTelbezoOnuFecMode Response message.
    /// </summary>
    /// <remarks>
    /// Use an instance of this class to send a SetTelbezoOnuFecMode request to the Oam engine.
    /// </remarks>
    public class SetTelbezoOnuFecModeResponse
        : SetTelbezoOnuFecModeResponseBase,
            IMessageResponse,
            IEquatable<SetTelbezoOnuFecModeResponse>
    {
        /// <summary>
        /// Default constructor for the SetTelbezoOnuFecModeResponse class.
        /// </summary>
        public SetTelbezoOnuFecModeResponse()
            :base() { }

        /// <summary>
        /// The MessageID to indicate that this instance is a SetTelbezoOnuFecModeResponse message.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return (UInt16)(0x122); } }

        /// <summary>
        /// Returns true if this instance of SetTelbezoOnuFecModeResponse and another SetTelbezoOnuFecModeResponse object instance have the same value.
        /// </summary>
        /// <param name="other">A SetTelbezoOnuFecModeResponse object to compare to this instance.</param>
        /// <returns>true if other has the same value as this instance, false otherwise.</returns>
        public new bool Equals(SetTelbezoOnuFecModeResponse other)
        {
            // The response adds no fields, so equality is the base TargetOnu comparison.
            if ((object)other == null) { return false; }
            return base.Equals(other);
        }

        /// <summary>
        /// Packs this instance into a byte array using a BinaryWriter to perform the low-level operations
        /// </summary>
        /// <param name="writer">A BinaryWriter instance that will be used to pack this instance into a byte array</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks this instance from a byte array using a BinaryReader to perform the low-level operatoins
        /// </summary>
        /// <remarks>
        /// This updates the prooperty values for this instance of the class according to the binary data in the
        /// byte array that is going to be unpacked. After unpacking, consumers of SetTelbezoOnuFecModeResponse instances are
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
            int byteCount = base.GetByteLength();
            return byteCount;
        }

        /// <summary>
        /// Creates a new SetTelbezoOnuFecModeResponse object instance that contains the same value as this instance.
        /// </summary>
        /// <returns>A new SetTelbezoOnuFecModeResponse object instance with the same value as this instance.</returns>
        public new SetTelbezoOnuFecModeResponse Clone()
        {
            // The address is cloned so the copy does not share state with this instance.
            var result = new SetTelbezoOnuFecModeResponse();
            result.TargetOnu = this.TargetOnu.Clone();
            return result;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    
        /// <summary>
        /// Converts this SetTelbezoOnuFecModeResponse response instance into a request instance using the same underlying data
        /// </summary>
        public GetTelbezoOnuFecModeRequest ToGetRequest()
        {
            // A Get request needs only the target ONU, so only the address is copied, as a clone.
            GetTelbezoOnuFecModeRequest request = new GetTelbezoOnuFecModeRequest();
            request.TargetOnu = this.TargetOnu.Clone();
            return request;
        }
    }
}
