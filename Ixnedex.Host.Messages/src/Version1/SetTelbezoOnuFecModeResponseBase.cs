using System;
using System.Linq;
using System.IO;

using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Set an ONU's  FEC Mode
    /// </summary>
    public class SetTelbezoOnuFecModeResponseBase : PackableNotifyBase, IEquatable<SetTelbezoOnuFecModeResponseBase>
    {
        /// <summary>
        /// The reply payload is only the 6-byte target MAC address. The requested mode is not
        /// echoed back.
        /// </summary>
        private MacAddress targetOnu;

        public SetTelbezoOnuFecModeResponseBase()
            :base()
        {
            // TargetOnu starts as a real object so that Unpack can fill it in place.
            this.targetOnu = new MacAddress();
        }

        public SetTelbezoOnuFecModeResponseBase(
                MacAddress targetOnu
            )
            : this()
        {
            this.TargetOnu = targetOnu;
        }

        /// <summary>
        /// The ONU to set the FEC mode of
        /// </summary>
        public MacAddress TargetOnu
        {
            get { return this.targetOnu; }
            set
            {
                // Assigning the same value is a no-op. Assigning null over a non-null value
                // throws.
                if (value == this.TargetOnu) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                this.targetOnu = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetOnu"));
            }
        }

        /// <summary>
        /// Returns true if this instance of SetTelbezoOnuFecModeResponseBase and another SetTelbezoOnuFecModeResponseBase object instance have the same value.
        /// </summary>
        /// <param name="other">A SetTelbezoOnuFecModeResponseBase object to compare to this instance.</param>
        /// <returns>true if other has the same value as this instance, false otherwise.</returns>
        public bool Equals(SetTelbezoOnuFecModeResponseBase other)
        {
            if ((object)other == null) { return false; }
            return
                this.TargetOnu.Equals(other.TargetOnu);
        }

        /// <summary>
        /// Packs this instance into a byte array using a BinaryWriter to perform the low-level operations
        /// </summary>
        /// <param name="writer">A BinaryWriter instance that will be used to pack this instance into a byte array</param>
        public override void Pack(BinaryWriter writer)
        {
            this.TargetOnu.Pack(writer);
        }

        /// <summary>
        /// Unpacks this instance from a byte array using a BinaryReader to perform the low-level operatoins
        /// </summary>
        /// <remarks>
        /// This updates the prooperty values for this instance of the class according to the binary data in the
        /// byte array that is going to be unpacked. After unpacking, consumers of SetTelbezoOnuFecModeResponseBase instances are
        /// expected to know what they want to access and will want to access the appropriate property value.
        /// As always, bounds checking is the responsibility of the programmer.
        /// </remarks>
        /// <param name="reader">A BinaryReader that will be used to unpack this instance from a byte array</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // TargetOnu is unpacked in place. Any failure is reported as a TargetOnu unpack
                // error.
                this.TargetOnu.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TargetOnu");
            }
        }

        /// <summary>
        /// Calculates the number of bytes that this instance will use when it is in packed data form.
        /// </summary>
        public virtual int GetByteLength()
        {
            int byteCount = 0;
            // 6 bytes, matching the single MacAddress that Pack writes.
            byteCount += 6; //TargetOnu.
            return byteCount;
        }
    }
}
