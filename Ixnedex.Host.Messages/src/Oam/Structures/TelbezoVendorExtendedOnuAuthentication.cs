using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml.Schema;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// The TelbezoVendorExtendedOnuAuthentication object represents the TELBEZO Vendor Extended ONU Authentication object value.
    /// </summary>
    public class TelbezoVendorExtendedOnuAuthentication : TelbezoVendorExtendedBase, IEquatable<TelbezoVendorExtendedOnuAuthentication>
    {
        /// <summary>
        /// Holds the raw byte of the authentication code; values outside the four named codes (1 to
        /// 4) are kept as read, not rejected.
        /// </summary>
        private TelbezoOnuAuthCode code;
        /// <summary>
        /// Variable-length payload whose element count is written as a 16-bit prefix on the wire,
        /// so at most 65535 bytes survive a pack.
        /// </summary>
        private BoundedList<byte> authenticationData;
        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoVendorExtendedOnuAuthentication"/>
        /// class with default values.
        /// </summary>
        public TelbezoVendorExtendedOnuAuthentication()
        {
            // Zero is not one of the named codes, so a default instance carries no valid request,
            // response, success or failure code until Code is set.
            code = (TelbezoOnuAuthCode)0;
            authenticationData = new BoundedList<byte>();
            // The classifier is set through the base so the overriding Op setter, which only
            // accepts this value, is bypassed.
            base.Op = TelbezoOpCode.OnuAuthentication;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoVendorExtendedOnuAuthentication"/>
        /// class with the specified parameters.
        /// </summary>
        /// <param name="code">
        /// Code
        /// </param>
        /// <param name="authenticationData">
        /// Authentication Data
        /// </param>
        public TelbezoVendorExtendedOnuAuthentication(TelbezoOnuAuthCode code, IEnumerable<byte> authenticationData)
            : this()
        {
            Code = code;
            // Appends to the list created by the default constructor, so the payload is copied
            // element by element rather than the caller's sequence being kept.
            AuthenticationData.AddRange(authenticationData);
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoVendorExtendedOnuAuthentication"/>
        /// class with the specified parameters.
        /// </summary>
        /// <param name="code">
        /// Code
        /// </param>
        /// <param name="authenticationData">
        /// Authentication Data
        /// </param>
        public TelbezoVendorExtendedOnuAuthentication(TelbezoOnuAuthCode code, params byte[] authenticationData)
            : this()
        {
            Code = code;
            AuthenticationData.AddRange(authenticationData);
        }
        /// <summary>
        /// Gets or sets the Code value.
        /// </summary>
        public TelbezoOnuAuthCode Code
        {
            get
            {
                return code;
            }
            set
            {
                // Skips the change notification when the value is unchanged, so editors are not
                // told about no-op assignments.
                if (value == Code)
                {
                    return;
                }
                code = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Code"));
            }
        }
        /// <summary>
        /// Gets the number of elements in Authentication Data.
        /// </summary>
        public UInt16 AuthenticationDataCount
        {
            get
            {
                // Narrowing cast: a list of 65536 bytes would report 0 here and the packed count
                // would no longer match the bytes that follow.
                return (UInt16)AuthenticationData.Count;
            }
        }
        /// <summary>
        /// Gets or sets the Authentication Data value.
        /// </summary>
        public BoundedList<byte> AuthenticationData
        {
            get
            {
                return authenticationData;
            }
            set
            {
                // Reference comparison only; assigning a different list with identical contents
                // still replaces the field and raises the notification.
                if ((object)value == AuthenticationData)
                {
                    return;
                }
                if ((object)value == null)
                {
                    throw new ArgumentNullException();
                }
                // A replacement list must carry the same bounds as the current one, so bounds set
                // at construction cannot be widened through this setter.
                if (value.MinimumEntries != authenticationData.MinimumEntries || value.MaximumEntries != authenticationData.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                authenticationData = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AuthenticationData"));
            }
        }
        /// <summary>
        /// Gets or sets the Op classifier value for the object.
        /// </summary>
        public override TelbezoOpCode Op
        {
            get
            {
                return base.Op;
            }
            set
            {
                // The setter stores nothing; it only rejects any classifier other than
                // OnuAuthentication, which keeps a packed object from claiming another opcode.
                if (value != TelbezoOpCode.OnuAuthentication)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from OnuAuthentication");
                }
            }
        }
        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">
        /// An object to compare with this object.
        /// </param>
        public bool Equals(TelbezoVendorExtendedOnuAuthentication other)
        {
            if ((object)other == null)
            {
                return false;
            }
            // Payloads are compared by entries, so two instances with distinct lists holding the
            // same bytes are equal.
            return base.Equals(other) && Code.Equals(other.Code) && AuthenticationData.EntriesEqual(other.AuthenticationData);
        }
        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">
        /// An object to compare with this object.
        /// </param>
        public override bool Equals(TelbezoVendorExtendedBase other)
        {
            // Accepts subclasses of this type as candidates, then defers to the typed comparison.
            return (object)other != null && typeof(TelbezoVendorExtendedOnuAuthentication).IsAssignableFrom(other.GetType()) && Equals((TelbezoVendorExtendedOnuAuthentication)other);
        }
        /// <summary>
        /// Writes the contents of this instance to the specified <see cref="BinaryWriter"/>.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // Wire order is base header, one code byte, a 16-bit count, then the payload bytes;
            // UnpackClassifiedFields reads the same order back.
            base.Pack(writer);
            writer.Write((byte)Code);
            // The count is written with BinaryWriter's little-endian encoding, for example 5
            // payload bytes become 05 00.
            writer.Write(AuthenticationDataCount);
            for (int index0 = 0; index0 < AuthenticationData.Count; index0++)
            {
                writer.Write(AuthenticationData[index0]);
            }
        }
        /// <summary>
        /// Creates a new <see cref="TelbezoVendorExtendedOnuAuthentication"/> that is a copy of the current instance.
        /// </summary>
        public TelbezoVendorExtendedOnuAuthentication CloneSpecific()
        {
            TelbezoVendorExtendedOnuAuthentication clone = new TelbezoVendorExtendedOnuAuthentication();
            clone.Code = Code;
            // The payload list is cloned so edits to the copy do not reach this instance.
            clone.AuthenticationData = AuthenticationData.Clone();
            return clone;
        }
        /// <summary>
        /// Returns the length in bytes for the message body or object for
        /// this instance. This length includes all fields in this type and
        /// their type's base types, but does not include any children object body lengths.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            length += sizeof(byte);  // Code
            length += sizeof(UInt16);  // AuthenticationDataCount
            // Example: a 5-byte payload gives 1 + 2 + 5 = 8 bytes for this part, excluding the
            // base header.
            length += AuthenticationData.Count * sizeof(byte);  // AuthenticationData
            return length;
        }
        /// <summary>
        /// Unpacks the object from the stream, throws an exception if the stream
        /// did not have enough data.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // Any read failure is rethrown naming the field, so the caller learns which field
                // ran short; the original exception is not kept.
                Code = (TelbezoOnuAuthCode)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Code");
            }
            UInt16 authenticationDataCount = 0;
            try
            {
                authenticationDataCount = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("AuthenticationDataCount");
            }
            try
            {
                // Existing entries are dropped first so an instance can be reused for unpacking
                // without keeping old payload bytes.
                AuthenticationData.Clear();
                // Reads exactly the announced count; a count of 0 leaves the payload empty and
                // consumes nothing further.
                for (; AuthenticationData.Count < authenticationDataCount; )
                {
                    byte value = reader.ReadByte();
                    AuthenticationData.Add(value);
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("AuthenticationData");
            }
        }
        /// <summary>
        /// Returns a copy of this TelbezoVendorExtendedOnuAuthentication.
        /// </summary>
        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }
}
