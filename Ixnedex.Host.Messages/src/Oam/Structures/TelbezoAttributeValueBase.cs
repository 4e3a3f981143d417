using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region TelbezoAttributeValueBase
    /// <summary>
    /// Defines the TelbezoAttributeValueBase container
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract class TelbezoAttributeValueBase : PackableNotifyBase, ICustomType, IHasByteLength, IEquatable<TelbezoAttributeValueBase>
    {
        #region Members and Accessors
        private VarLeafAttribute leaf;
        public virtual VarLeafAttribute Leaf
        {
            get { return leaf; }
            set
            {
                if (value == Leaf) { return; }
                leaf = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
            }
        }
        /// <summary>
        /// Length in bytes of the information which follows this
        /// field. If length is 127, another (2-byte) length field would be the
        /// real length of this branch follows.
        /// </summary>
        public byte Width
        {
            get
            {
                // A cached wire width of 128 or more is returned as it stands, so a repack
                // reproduces the byte that was received.
                if (widthCache >= 128)
                {
                    return widthCache;
                }
                int length = 0;
                length += this.unparsedBytes.Count;
                // The unparsed bytes are added to the subtype's specific length here;
                // GetCommonByteLength also adds them, for the whole structure.
                length += this.GetSpecificByteLength();
                // Extended lengths not currently handled
                if (length > 128)
                {
                    throw new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");
                }
                else if (length == 128)
                {
                    // A length of exactly 128 is encoded as 0, which the unpack code reads back as
                    // a 128-byte container.
                    length = 0;
                }
                return (byte)length;
            }
            set
            {
                this.widthCache = value;
            }
        }
        #endregion
        #region Constructors
        /// <summary>
        /// Initializes a new TelbezoAttributeValueBase
        /// </summary>
        public TelbezoAttributeValueBase()
        {
            // Leaf code 0 is used only as a default. StaticUnpack replaces it with the code read
            // from the wire.
            leaf = (VarLeafAttribute)0;
        }
        #endregion
        #region Class Methods
        /// <summary>
        /// Used to get access to the fields that could not be parsed by the current definition.  This list can be edited before packing in order to adjust
        /// the packed format of the structure.<br />
        /// Note: The base Pack method must be called for the underlying Leaves to be packed correctly.
        /// </summary>
        /// <returns>The unparsedBytes bytes object.</returns>
        public IList<byte> GetUnparsedBytes()
        {
            return this.unparsedBytes;
        }
        /// <summary>
        /// This is set during unpacking and is read by Width to decide whether a received oversized
        /// width is preserved.
        /// </summary>
        protected byte widthCache;
        protected ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>(new byte[]{});
        /// <summary>
        /// Indicates if other is equal to the current instance of TelbezoAttributeValueBase
        /// </summary>
        public virtual bool Equals(TelbezoAttributeValueBase other)
        {
            if (other == null)
            {
                return false;
            }
            return(
                this.Leaf.Equals(other.Leaf));
        }
        #endregion
        #region PackableNotifyBase Methods
        /// <summary>
        /// Packs the full length of the TelbezoAttributeValueBase class to the specified BinaryWriter
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // The leaf is a 16-bit code and the width is one byte. BinaryWriter writes the 16-bit
            // value in little-endian order, and the readers here use the matching ReadUInt16.
            writer.Write((UInt16)this.Leaf);
            writer.Write(this.Width);
        }
        #endregion
        #region IPackable Methods
        /// <summary>
        /// Unpacks the full length of the TelbezoAttributeValueBase/derived class to the specified BinaryReader, and
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            UnpackCommonFields(ref reader);
            this.UnpackClassifiedFields(reader);
        }
        /// <summary>
        /// Unpacks the common fields of the supported derived types
        /// </summary>
        protected void UnpackCommonFields(ref BinaryReader reader)
        {
            try
            {
                this.Leaf = (VarLeafAttribute)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Leaf");
            }
            byte width = 0;
            try
            {
                width = reader.ReadByte();
                // Container lengths of 0 indicate a 128-byte container.
                // Container lengths greater that indicate an invalid container (>128)
                reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), 
                    new object[] { new ConstrainedStream(reader.BaseStream, width != 0 ? (width < 128 ? width : 0) : 128) } );
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Width");
            }
            // The width is cached so that a repack can reproduce an oversized width that was
            // received.
            this.widthCache = width;
        }
        public static TelbezoAttributeValueBase StaticUnpack(System.IO.BinaryReader reader)
        {
            VarLeafAttribute classifierField = (VarLeafAttribute)0;
            try
            {
                // Leaf and width are consumed here, and the chosen subtype reads only the bounded
                // body.
                classifierField = (VarLeafAttribute)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Leaf");
            }
            byte width = 0;
            try
            {
                width = reader.ReadByte();
                // Container lengths of 0 indicate a 128-byte container.
                // Container lengths greater that indicate an invalid container (>128)
                reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), 
                    new object[] { new ConstrainedStream(reader.BaseStream, width != 0 ? (width < 128 ? width : 0) : 128) } );
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Width");
            }
            if (classifierField == VarLeafAttribute.PhyAdminState)
            {
                TelbezoAttributeValuePhyAdminState retVal = new TelbezoAttributeValuePhyAdminState();
                    retVal.Leaf = classifierField;
                    // The width is assigned straight to the field, because Width has no setter
                    // path from outside that keeps the raw wire value apart from the cache.
                    retVal.widthCache = width;
                    retVal.UnpackClassifiedFields(reader);
                    return retVal;
            }
            else if (classifierField == VarLeafAttribute.AutoNegAdminState)
            {
                TelbezoAttributeValueAutoNegAdminState retVal = new TelbezoAttributeValueAutoNegAdminState();
                    retVal.Leaf = classifierField;
                    retVal.widthCache = width;
                    retVal.UnpackClassifiedFields(reader);
                    return retVal;
            }
            else if (classifierField == VarLeafAttribute.AutoNegLocalTechAbility)
            {
                TelbezoAttributeValueAutoNegLocalTechAbility retVal = new TelbezoAttributeValueAutoNegLocalTechAbility();
                    retVal.Leaf = classifierField;
                    retVal.widthCache = width;
                    retVal.UnpackClassifiedFields(reader);
                    return retVal;
            }
            else if (classifierField == VarLeafAttribute.AutoNegAdvertisedTechAbility)
            {
                TelbezoAttributeValueAutoNegAdvertisedTechAbility retVal = new TelbezoAttributeValueAutoNegAdvertisedTechAbility();
                    retVal.Leaf = classifierField;
                    retVal.widthCache = width;
                    retVal.UnpackClassifiedFields(reader);
                    return retVal;
            }
            else if (classifierField == VarLeafAttribute.FecAbility)
            {
                TelbezoAttributeValueFecAbility retVal = new TelbezoAttributeValueFecAbility();
                    retVal.Leaf = classifierField;
                    retVal.widthCache = width;
                    retVal.UnpackClassifiedFields(reader);
                    return retVal;
            }
            else if (classifierField == VarLeafAttribute.FecMode)
            {
                TelbezoAttributeValueFecMode retVal = new TelbezoAttributeValueFecMode();
                    retVal.Leaf = classifierField;
                    retVal.widthCache = width;
                    retVal.UnpackClassifiedFields(reader);
                    return retVal;
            }
            else
            {
                // Leaf codes that are not recognised become TelbezoAttributeValueUnknown, keeping the
                // code and width for a repack.
                TelbezoAttributeValueUnknown retVal = new TelbezoAttributeValueUnknown();
                    retVal.Leaf = classifierField;
                    retVal.widthCache = width;
                    retVal.UnpackClassifiedFields(reader);
                    return retVal;
            }

        }
        /// <summary>
        /// Implemented in the derived classes, called by Unpack
        /// </summary>
        protected abstract void UnpackClassifiedFields(System.IO.BinaryReader reader);
        protected abstract int GetSpecificByteLength();
        /// <summary>
        /// Gets the byte length of the base class of TelbezoAttributeValueBase
        /// </summary>
        protected int GetCommonByteLength()
        {
            int length = 0;
            length += this.unparsedBytes.Count;
            // Two bytes for the leaf and one for the width, plus any unparsed trailing bytes. For
            // example, 3 unparsed bytes give 6 before the specific fields are added.
            length += 2;
            length += 1;
            return length;
        }
        #endregion
        #region IHasByteLength Members
        /// <summary>
        /// Gets the length of the specified TelbezoAttributeValueBase instance
        /// in bytes.  This is a sum of all of the individual leaf types.
        /// </summary>
        public int GetByteLength()
        {
            return this.GetCommonByteLength() + this.GetSpecificByteLength();
        }
        #endregion
        #region ICloneable Members
        /// <summary>
        /// Clones TelbezoAttributeValueBase - Called by Clone, and implements ICloneable interface, intended to be overridden
        /// to allow child types to return an instance of the correct type
        /// </summary>
        public abstract object Clone();
        #endregion
    }
    #endregion
}
