using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Vendor information TLV: a 3-byte vendor OUI, then a 2-byte length, then a body of that
    /// length. The OUI selects the subtype.
    /// </summary>
    public abstract class LegacyOnuInfoTlv : PackableNotifyBase, ICustomType, IEquatable<LegacyOnuInfoTlv>
    {
        private WellKnownOui vendorOui;

        public LegacyOnuInfoTlv()
        {
            vendorOui = 0;
        }

        /// <summary>
        /// Specifies the Organization Unique Identifier (OUI) of the vendor.
        /// </summary>
        public virtual WellKnownOui VendorOui
        {
            get
            {
                return vendorOui;
            }

            set
            {
                if (value == VendorOui)
                {
                    return;
                }

                vendorOui = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VendorOui"));
            }
        }

        /// <summary>
        /// Counts only the body: the unparsed bytes plus the subtype bytes, with the OUI and length
        /// header excluded. The result is truncated to 16 bits.
        /// </summary>
        public ushort Length
        {
            get
            {
                int size = unparsedBytes.Count;

                size += GetSpecificByteLength();

                return (ushort)size;
            }
        }

        public IList<byte> GetUnparsedBytes()
        {
            return unparsedBytes;
        }

        /// <summary>
        /// Checks if this instance is considered to be the same value
        /// as another object.
        /// </summary>
        /// <param name="other">The other object.</param>
        /// <returns>A boolean value indicating whether this instance is
        /// considered to be the same value as <c>other</c>.</returns>
        public virtual bool Equals(LegacyOnuInfoTlv other)
        {
            if (other == null)
            {
                return false;
            }

            return true
                && VendorOui.Equals(other.VendorOui);
        }

        /// <summary>
        /// Writes the OUI as three bytes, then the body Length. Subtypes append the body after this
        /// call.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            ((UInt24)(uint)VendorOui).Pack(writer);
            writer.Write(Length);
        }

        public override void Unpack(BinaryReader reader)
        {
            UnpackCommonFields(ref reader);
            UnpackClassifiedFields(reader);
        }

        /// <summary>
        /// After reading the length, the reader is replaced with one limited to that many bytes.
        /// Because reader is passed by ref, the body read that follows cannot run past the TLV.
        /// </summary>
        protected void UnpackCommonFields(ref BinaryReader reader)
        {
            try
            {
                VendorOui = (WellKnownOui)(uint)UInt24.StaticUnpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("VendorOui");
            }

            var length = (ushort)0;

            try
            {
                length = reader.ReadUInt16();
                // Builds a new reader of the same runtime type around a ConstrainedStream, so a
                // subclassed reader keeps its behaviour.
                reader = Activator.CreateInstance(reader.GetType(), new ConstrainedStream(reader.BaseStream, length)) as BinaryReader;
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Length");
            }

        }

        protected abstract void UnpackClassifiedFields(BinaryReader reader);

        /// <summary>
        /// Reads the header itself so the subtype can be chosen by OUI. Any OUI other than Telbezo
        /// becomes LegacyOnuInfoTlvUnknown.
        /// </summary>
        public static LegacyOnuInfoTlv StaticUnpack(BinaryReader reader)
        {
            var vendorOui = (WellKnownOui)0;

            try
            {
                vendorOui = (WellKnownOui)(uint)UInt24.StaticUnpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("VendorOui");
            }

            var length = (ushort)0;

            try
            {
                length = reader.ReadUInt16();
                reader = Activator.CreateInstance(reader.GetType(), new ConstrainedStream(reader.BaseStream, length)) as BinaryReader;
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Length");
            }

            {
                if (vendorOui == WellKnownOui.Telbezo)
                {
                    var data = new LegacyOnuInfoTlvTelbezo();
                    data.VendorOui = vendorOui;
                    data.UnpackClassifiedFields(reader);
                    return data;
                }
            }

            {
                var data = new LegacyOnuInfoTlvUnknown();
                data.VendorOui = vendorOui;
                data.UnpackClassifiedFields(reader);
                return data;
            }
        }

        /// <summary>
        /// The header is 3 + 2 = 5 bytes, plus any unparsed bytes. A TLV with a 4-byte unknown body
        /// is therefore 9 bytes.
        /// </summary>
        protected int GetCommonByteLength()
        {
            int len = 0;
            len += unparsedBytes.Count;
            len += 3;// VendorOui is a UInt24
            len += 2;// ushort Length
            return len;
        }

        protected abstract int GetSpecificByteLength();

        /// <summary>
        /// Gets the length of the object in bytes when it is packed.
        /// </summary>
        /// <returns>A non-negative value representing the length of the packed
        /// structure in bytes.</returns>
        /// <exception cref="ArgumentException">Thrown when the value of a component
        /// size determining field is not within the specifications of a length
        /// determining field. Typically this exception is a result of setting a
        /// variable length array that is too long.</exception>
        public int GetByteLength()
        {
            return GetCommonByteLength() + GetSpecificByteLength();
        }

        /// <summary>
        /// Starts empty, so Length and the size calculations work before anything has been
        /// unpacked.
        /// </summary>
        protected System.Collections.ObjectModel.ReadOnlyCollection<byte> unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(new byte[0]);

        public abstract object Clone();
    }
}
