using System;
using System.Linq;
using System.IO;

using Ixnedex.Host.MessageFramework;

using Utilities;

using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Set an ONU's  FEC Mode
    /// </summary>
    public class SetTelbezoOnuFecModeRequestBase : PackableNotifyBase, IEquatable<SetTelbezoOnuFecModeRequestBase>
    {
        /// <summary>
        /// This payload is 7 bytes: a 6-byte target MAC address followed by a 1-byte mode.
        /// </summary>
        private MacAddress targetOnu;
        private TelbezoOnuFecModeType mode;

        public SetTelbezoOnuFecModeRequestBase()
            :base()
        {
            // TargetOnu is created here because Pack and Unpack use it directly and its setter
            // refuses null.
            this.targetOnu = new MacAddress();
            this.mode = 0;
        }

        public SetTelbezoOnuFecModeRequestBase(
                MacAddress targetOnu,
                TelbezoOnuFecModeType mode
            )
            : this()
        {
            this.TargetOnu = targetOnu;
            this.Mode = mode;
        }

        /// <summary>
        /// The ONU to set the FEC mode of
        /// </summary>
        public MacAddress TargetOnu
        {
            get { return this.targetOnu; }
            set
            {
                // The equality test comes first, so assigning the same reference returns early. A
                // null assigned over a non-null value throws.
                if (value == this.TargetOnu) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                this.targetOnu = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetOnu"));
            }
        }

        /// <summary>
        /// The ONU's FEC mode
        /// </summary>
        public TelbezoOnuFecModeType Mode
        {
            get { return this.mode; }
            set
            {
                if (value == this.Mode) { return; }
                this.mode = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Mode"));
            }
        }

        /// <summary>
        /// Returns true if this instance of SetTelbezoOnuFecModeRequestBase and another SetTelbezoOnuFecModeRequestBase object instance have the same value.
        /// </summary>
        /// <param name="other">A SetTelbezoOnuFecModeRequestBase object to compare to this instance.</param>
        /// <returns>true if other has the same value as this instance, false otherwise.</returns>
        public bool Equals(SetTelbezoOnuFecModeRequestBase other)
        {
            if ((object)other == null) { return false; }
            return
                this.TargetOnu.Equals(other.TargetOnu) &&
                ((object)this.Mode).Equals((object)other.Mode);
        }

        /// <summary>
        /// Packs this instance into a byte array using a BinaryWriter to perform the low-level operations
        /// </summary>
        /// <param name="writer">A BinaryWriter instance that will be used to pack this instance into a byte array</param>
        public override void Pack(BinaryWriter writer)
        {
            this.TargetOnu.Pack(writer);
            // Mode is narrowed to a single byte on the wire. An enum value above 255 would lose
            // its high bits when cast.
            writer.Write((Byte)this.Mode);
        }

        /// <summary>
        /// Unpacks this instance from a byte array using a BinaryReader to perform the low-level operatoins
        /// </summary>
        /// <remarks>
        /// This updates the prooperty values for this instance of the class according to the binary data in the
        /// byte array that is going to be unpacked. After unpacking, consumers of SetTelbezoOnuFecModeRequestBase instances are
        /// expected to know what they want to access and will want to access the appropriate property value.
        /// As always, bounds checking is the responsibility of the programmer.
        /// </remarks>
        /// <param name="reader">A BinaryReader that will be used to unpack this instance from a byte array</param>
        public override void Unpack(BinaryReader reader)
        {
            // Each field is read in its own try block so the exception names the field that
            // failed. TargetOnu is unpacked in place.
            try
            {
                this.TargetOnu.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TargetOnu");
            }
            try
            {
                this.Mode = (TelbezoOnuFecModeType)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Mode");
            }
        }

        /// <summary>
        /// Calculates the number of bytes that this instance will use when it is in packed data form.
        /// </summary>
        public virtual int GetByteLength()
        {
            int byteCount = 0;
            // The total is 6 + 1 = 7 bytes. This must match what Pack writes.
            byteCount += 6; //TargetOnu.
            byteCount += 1; //Mode.
            return byteCount;
        }
    }
}
