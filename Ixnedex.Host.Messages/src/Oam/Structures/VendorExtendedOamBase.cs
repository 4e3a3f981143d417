using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// VendorExtendedOamBase
    /// </summary>
    public abstract class VendorExtendedOamBase : PackableNotifyBase, ICustomType, IBytePackable, IHasByteLength, ICloneable, IEquatable<VendorExtendedOamBase>
    {

        /// <summary>
        /// A 3-byte vendor OUI classifier. It picks which derived type a frame unpacks into.
        /// </summary>
        private WellKnownOui oui;
        /// <summary>
        /// Constructor
        /// </summary>
        public VendorExtendedOamBase()
        {

            this.oui = default(WellKnownOui);
        }

        /// <summary>
        /// The classifier value used to denote the type of this object
        /// </summary>
        public virtual WellKnownOui Oui
        {
            get { return this.oui; }
            set
            {
                if (value == Oui)
                {
                    return;
                }

                this.oui = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Oui"));
            }
        }

        /// <summary>
        /// Check for equality.
        /// </summary>
        public virtual bool Equals(VendorExtendedOamBase other)
        {
            if (ReferenceEquals(other, null)) return false;

            // Only the OUI is compared here. Derived types extend the comparison with their own
            // fields.
            return (Oui.Equals(other.Oui));
        }

        /// <summary>
        /// Pack for serialization
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            ((UInt24)(uint)Oui).Pack(writer);
        }

        /// <summary>
        /// unpack for serialization
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            // The OUI must be read before the classified fields, because the body layout depends
            // on it.
            UnpackCommonFields(ref reader);
            UnpackClassifiedFields(reader);
        }

        /// <summary>
        /// Unpack the non-classified fields
        /// </summary>
        protected void UnpackCommonFields(ref BinaryReader reader)
        {
            // The OUI is read as 24 bits and widened to uint before the cast to the enum.
            try { Oui = (WellKnownOui)(uint)UInt24.StaticUnpack(reader); }
            catch (Exception) { throw new MessageUnpackException("Oui"); }
        }

        /// <summary>
        /// Static unpack
        /// </summary>
        public static VendorExtendedOamBase StaticUnpack(BinaryReader reader)
        {
            // The OUI is read once, then the matching subclass unpacks only the remaining bytes.
            // Unrecognised OUIs fall through to VendorExtendedOamUnknown instead of failing.
            WellKnownOui spec = default(WellKnownOui);
            try { spec = (WellKnownOui)(uint)UInt24.StaticUnpack(reader); }
            catch (Exception) { throw new MessageUnpackException("Oui"); }
            if (spec == WellKnownOui.Telbezo)
            {
                // Oui is set in the initializer. For a subclass that pins the OUI, this assigns
                // the same value and passes its setter check.
                var msg = new VendorExtendedOamTelbezo{Oui = spec};
                msg.UnpackClassifiedFields(reader);
                return msg;
            }
            if (spec == WellKnownOui.Tek)
            {
                var msg = new VendorExtendedOamBeltara{Oui = spec};
                msg.UnpackClassifiedFields(reader);
                return msg;
            }
            if (spec == WellKnownOui.Lorretor)
            {
                var msg = new VendorExtendedOamLorretor{Oui = spec};
                msg.UnpackClassifiedFields(reader);
                return msg;
            }
            var msgu = new VendorExtendedOamUnknown{Oui = spec};
            msgu.UnpackClassifiedFields(reader);
            return msgu;
        }

        /// <summary>
        /// Returns the byte length of the non-classified fields
        /// </summary>
        protected int GetCommonByteLength()
        {
            int bytes = 0;
            // The OUI always takes 3 bytes. For example, a body of 5 bytes gives a total length of
            // 8.
            bytes += 3;

            return bytes;
        }

        /// <summary>
        /// Calc the byte length. 
        /// </summary>
        public int GetByteLength()
        {
            return GetCommonByteLength() + GetSpecificByteLength();
        }

        /// <summary>
        /// Clone the object
        /// </summary>
        public abstract object Clone();
        /// <summary>
        /// Unpack the fields specific to this type
        /// </summary>
        protected abstract void UnpackClassifiedFields(BinaryReader reader);
        /// <summary>
        /// Returns the byte length of the fields specific to this type
        /// </summary>
        protected abstract int GetSpecificByteLength();
    }
}
