using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures 
{
    #region Description
    /// <summary>
    /// A single TELBEZO management object
    /// </summary>
    #endregion
    public abstract class TelbezoManagementObjectBase : PackableNotifyBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<TelbezoManagementObjectBase>
    {
        #region Fields
        /// <summary>
        /// A two-byte classifier that selects the management object subclass.
        /// </summary>
        private TelbezoLeafManagementObject leaf;
        /// <summary>
        /// The raw Length byte as received; a value of 128 or more marks a header whose payload was
        /// not parsed, and that byte is echoed back by Length.
        /// </summary>
        protected byte lengthCache;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor for a new TelbezoManagementObjectBase structure
        /// </summary>
        public TelbezoManagementObjectBase()
        {
            // Leaf starts at 0, which none of the variants matched in StaticUnpack is shown to
            // use.
            leaf = (TelbezoLeafManagementObject)0;
        }
        #endregion

        /// <summary>
        /// Unpacks the classified fields
        /// </summary>
        /// <param name="reader">Reader from which to get the data</param>
        protected abstract void UnpackClassifiedFields(BinaryReader reader);

        /// <summary>
        /// Clones the current part of this structure
        /// </summary>
        public abstract object Clone();

        /// <summary>
        /// Returns the current length of the variable portion of this structure
        /// </summary>
        /// <returns>Current length of the variable portion of this structure</returns>
        protected abstract int GetSpecificByteLength();

        #region Common Properties

        /// <summary>
        /// Get/Set Leaf
        /// </summary>
        public virtual TelbezoLeafManagementObject Leaf
        {
            get
            {
                return leaf;
            }
            set
            {
                if (value == Leaf)
                {
                    return;
                }
                leaf = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Leaf"));
            }
        }

        #region Length Related Methods and Properties
        #region Common Properties for Length
        /// <summary>
        /// Get/set the length (in bytes) of the OAM container including this field.
        /// </summary>
        public byte Length
        {
            get
            {
                // A received length of 128 or more is returned as-is and not recomputed, so the
                // byte is echoed back unchanged when packing.
                if (lengthCache >= 128) { return lengthCache; }

                // The length covers only the payload after the Leaf and Length header: unparsed
                // bytes plus the subclass fields.
                int length = unparsedBytes.Count;
                length += GetSpecificByteLength();

                // One byte can hold at most 128 here, because 128 is encoded as 0.
                if (length > 128)
                {
                    throw new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");
                }
                else if (length == 128)
                {
                    // This occurs when an Extended OAM requires all 128 bytes available to it
                    length = 0;
                }
                // For example, a Port holding PortType, CascadeSlotNumber and PortNumber gives 1 +
                // 1 + 2 = 4 with no unparsed bytes.
                return (byte)length;
            }
            set
            { lengthCache = value; }
        }
        #endregion
        #endregion

        /// <summary>
        /// Any payload that was detected after the parsed portion of an OAM structure
        /// </summary>
        protected ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>(new byte[0]);

        /// <summary>
        /// Returns the unparsed bytes list
        /// </summary>
        public IList<byte> GetUnparsedBytes() { return unparsedBytes; }
        #endregion

        #region Methods
        /// <summary>
        /// Tests whether two TelbezoManagementObjectBases are the same
        /// </summary>
        /// <param name="other">TelbezoManagementObjectBase being compared to current instance</param>
        /// <returns>True if the TelbezoManagementObjectBases have the same content</returns>
        public virtual bool Equals(TelbezoManagementObjectBase other)
        {
            if (other == null)
            {
                return false;
            }
            // Only the Leaf is compared here; unparsedBytes and the length do not take part in
            // equality.
            if (!((object)Leaf).Equals((object)other.Leaf))
            {
                return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Unpacks the TELBEZO management object from the provided BinaryReader
        /// </summary>
        /// <param name="reader">Reader to unpack from</param>
        /// <exception cref="MessageFramework.MessageUnpackException">Thrown when unpack fails</exception>
        public override void Unpack(BinaryReader reader)
        {
            // UnpackCommonFields replaces the reader by reference with a bounded one, so the
            // classified fields cannot read past this object's payload.
            UnpackCommonFields(ref reader);
            UnpackClassifiedFields(reader);
        }

        /// <summary>
        /// Unpacks the common fields from the reader
        /// </summary>
        /// <param name="reader">Reader</param>
        protected void UnpackCommonFields(ref BinaryReader reader)
        {
            try
            {
                // The two-byte Leaf is read with BinaryReader.ReadUInt16, which is little-endian
                // unless the reader type overrides it.
                Leaf = (TelbezoLeafManagementObject)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageFramework.MessageUnpackException("Leaf");
            }
            byte length = 0;
            try
            {
                length = reader.ReadByte();
                // The payload is bounded by the Length byte: 0 means 128 bytes, 1 to 127 are taken
                // as given, and 128 or more gives a zero-length window. A new reader of the same
                // runtime type is created so any byte-order behaviour of that type is kept.
                reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new object[] { new ConstrainedStream(reader.BaseStream, length == 0 ? 128 : (length < 128 ? length : 0)) });
            }
            catch (Exception)
            {
                throw new MessageFramework.MessageUnpackException("Length");
            }
            // This is stored only after the window is built, so a failure above leaves the cache
            // unchanged.
            lengthCache = length;
        }

        /// <summary>
        /// Unpacks the TelbezoManagementObjectBase from the provided BinaryReader. The implementation class of the object returned will be based on the value of the classifier field.
        /// </summary>
        /// <param name="reader">Reader to unpack from</param>
        /// <returns>The unpacked TelbezoManagementObjectBase</returns>
        /// <exception cref="MessageFramework.MessageUnpackException">Thrown when unpack of a TelbezoManagementObjectBase fails</exception>
        public static TelbezoManagementObjectBase StaticUnpack(BinaryReader reader)
        {
            TelbezoLeafManagementObject leaf = (TelbezoLeafManagementObject)0;
            try
            {
                leaf = (TelbezoLeafManagementObject)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageFramework.MessageUnpackException("Leaf");
            }
            byte length = 0;
            try
            {
                length = reader.ReadByte();
                // The same window rule as in UnpackCommonFields applies here: 0 means 128 bytes, 1
                // to 127 are taken as given, and 128 or more gives an empty window.
                reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new object[] { new ConstrainedStream(reader.BaseStream, length == 0 ? 128 : (length < 128 ? length : 0)) });
            }
            catch (Exception)
            {
                throw new MessageFramework.MessageUnpackException("Length");
            }

            if (leaf == TelbezoLeafManagementObject.Port)
            {
                TelbezoManagementObjectPort result = new TelbezoManagementObjectPort();
                result.Leaf = leaf;
                // The cache is set before the classified unpack, because the subclass Has
                // properties read it to decide which fields are present.
                result.lengthCache = length;
                result.UnpackClassifiedFields(reader);
                return result;
            }
            if (leaf == TelbezoLeafManagementObject.Card)
            {
                TelbezoManagementObjectCard result = new TelbezoManagementObjectCard();
                result.Leaf = leaf;
                result.lengthCache = length;
                result.UnpackClassifiedFields(reader);
                return result;
            }
            if (leaf == TelbezoLeafManagementObject.Llid)
            {
                TelbezoManagementObjectLlid result = new TelbezoManagementObjectLlid();
                result.Leaf = leaf;
                result.lengthCache = length;
                result.UnpackClassifiedFields(reader);
                return result;
            }
            if (leaf == TelbezoLeafManagementObject.PonIF)
            {
                TelbezoManagementObjectPonIF result = new TelbezoManagementObjectPonIF();
                result.Leaf = leaf;
                result.lengthCache = length;
                result.UnpackClassifiedFields(reader);
                return result;
            }

            // An unmatched Leaf still unpacks, inside the same bounded window.
            TelbezoManagementObjectUnknown unknownResult = new TelbezoManagementObjectUnknown();
            unknownResult.Leaf = leaf;
            unknownResult.lengthCache = length;
            unknownResult.UnpackClassifiedFields(reader);
            return unknownResult;
        }

        #region IPackable Members
        /// <summary>
        /// Packs this structure into the provided writer.
        /// </summary>
        /// <param name="writer">Writer to pack into</param>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write((ushort)Leaf);
            // Length is computed from the current fields unless the cache holds a value of 128 or
            // more.
            writer.Write(Length);
        }
        #endregion

        #region IHasByteLength Members
        /// <summary>
        /// Returns the length of the common fields of this structure.
        /// </summary>
        /// <returns>Length of the common fields of this structure.</returns>
        protected int GetCommonByteLength()
        {
            int length = 0;
            // Unparsed trailing bytes are counted in both this total and the Length byte.
            length += unparsedBytes.Count;
            // Two bytes for Leaf and one byte for Length.
            length += 2;
            length++;
            return length;
        }
        /// <summary>
        /// Get the number of bytes in the serialized form of this structure.
        /// This method should always return the number of bytes written by Pack.
        /// This value must be calculated, not polled from a cached value to ensure accuracy.
        /// </summary>
        /// <returns>Length of the serialized form of this structure.</returns>
        public int GetByteLength()
        {
            int length = GetCommonByteLength() + GetSpecificByteLength();
            return length;
        }
        #endregion
    }
}
