using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using System.IO;
using Utilities;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// PrivaTo Action Values
    /// </summary>
    /// <remarks>OAM Action values are the base structure for the actual OAM commands.  The first 2 bytes are the OAM command Leaf designator (little-endian), followed by a 1 byte width field designating the whole space of the OAM command.  Each individual command expressed here will then have specific fields, and these values will all start with the 2 byte Leaf designator.  The following fields then are the actual payload of data for a given OAM command.</remarks>
    public abstract class TekActionValueBase : PackableNotifyBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<TekActionValueBase>
    {
        TekLeafAction leaf;
        protected ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>(new byte[0]);
        /// <summary>
        /// cached length field which is calculated from all other fields
        /// </summary>
        protected byte widthCache;

        /// <summary>
        /// Constructor for the PrivaTo Action Value base class
        /// </summary>
        public TekActionValueBase()
        {
            this.leaf = (TekLeafAction)0;
        }

        /// <summary>
        /// Gets or sets the action value for the OAM instruction
        /// </summary>
        /// <remarks>The action value must be set based on the class of action being used.  Each structure type should use their own unique action value for proper writting to the ONU.</remarks>
        public virtual TekLeafAction Leaf
        {
            get { return leaf; }
            set
            {
                if (value != Leaf)
                {
                    this.leaf = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
                }
            }
        }

        /// <summary>
        /// Gets or sets the width of the current object
        /// </summary>
        /// <remarks>This value is auto-calculated when the set value is less than 128, the object is
        /// classified by the <see cref="Ixnedex.Host.Messages.Oam.Structures.TekActionValueBase.Leaf"/> property.  
        /// Altrenatively, setting this value to 128 or greater will force the object to be unclassified.</remarks>
        public byte Width
        {
            get
            {
                if (widthCache < 128)
                {
                    // Width counts only the payload after the three header bytes: unparsed bytes
                    // plus the subclass fields, not the leaf or width bytes themselves.
                    int width = unparsedBytes.Count;
                    width += GetSpecificByteLength();

                    // A payload of exactly 128 bytes is written as 0, so a width byte of 0 means
                    // 128 on the wire; anything above 128 cannot be encoded and throws instead.
                    if (width > 128)
                        throw new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");
                    else if (width == 128)
                        width = 0;

                    // Example: 3 fields of 1 byte, 2 ports, a 2-byte GrpForward and no unparsed
                    // bytes give 1+1+1+4+2+1 = 10.
                    return (byte)width;
                }
                else
                    return widthCache;
            }
            set
            {
                // Only the cache is set; below 128 the getter ignores it and recalculates, so
                // setting a small value has no visible effect on Width.
                widthCache = value;
            }
        }

        /// <summary>
        /// Gets the list of bytes that were not recognized when parsing the OAM response
        /// </summary>
        /// <returns>Returns the list of bytes that were not recognized when parsing the OAM response</returns>
        /// <remarks>If the OAM response has extra bytes (possibly for use by a different firmware in the future), those bytes can be
        /// queried using this method.</remarks>
        public IList<byte> GetUnparsedBytes()
        {
            return this.unparsedBytes;
        }

        /// <summary>
        /// Determines whether the specified action value is equal to the current object
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public virtual bool Equals(TekActionValueBase other)
        {
            if (other == null)
                return false;
            // Only the leaf is compared here; subclasses add their own fields on top of this
            // check.
            return Leaf.Equals(other.Leaf);
        }

        /// <summary>
        /// Packs data using the specified <paramref name="writer">binary writer</paramref>
        /// </summary>
        /// <param name="writer">Binary writer to write data to</param>
        public override void Pack(BinaryWriter writer)
        {
            // The header is the 2-byte leaf followed by the 1-byte width, written with the
            // writer's byte order.
            writer.Write((ushort)Leaf);
            writer.Write(this.Width);
        }

        /// <summary>
        /// Unpacks data from the specified <paramref name="reader">binary reader</paramref>
        /// </summary>
        /// <param name="reader">Binary reader object to read data from</param>
        public override void Unpack(BinaryReader reader) 
        {
            // UnpackCommonFields replaces the reader with one bounded to the payload, so the
            // classified fields read through the constrained reader rather than the caller's.
            UnpackCommonFields(ref reader);
            UnpackClassifiedFields(reader);
        }

        /// <summary>
        /// Reader is passed by ref so the caller continues with the constrained reader built here.
        /// </summary>
        protected void UnpackCommonFields(ref BinaryReader reader)
        {
            try { this.Leaf = (TekLeafAction)reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("Leaf"); }
            byte width = 0;
            try 
            { 
                width = reader.ReadByte();
                // The new reader is limited to the width: 0 maps to 128 bytes, 1 to 127 to that
                // many, and 128 or more to zero bytes, so unclassified payloads yield no fields.
                // The reader's own type is recreated so a subclass reader keeps its byte order.
                reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new object[] { new ConstrainedStream(reader.BaseStream, (width != 0) ? (width < 128) ? width : 0 : 128) });
            }
            catch (Exception) { throw new MessageUnpackException("Width"); }
            // Stored before the classified fields are read, because the Has properties of
            // subclasses test widthCache while unpacking.
            this.widthCache = width;
        }

        /// <summary>
        /// Unpacks OAM action value data to the appropriate structure
        /// </summary>
        /// <param name="reader">Binary reader object to read data from.</param>
        /// <returns>Returns a classified OAM action value structure for the given binary data</returns>
        public static TekActionValueBase StaticUnpack(BinaryReader reader)
        {
            // Reads the header itself rather than through an instance, since the leaf decides
            // which subclass to create.
            TekLeafAction leaf = (TekLeafAction)0;
            try { leaf = (TekLeafAction)reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("Leaf"); }
            byte width = 0;
            try 
            { 
                width = reader.ReadByte();
                // Same width-to-length mapping as in UnpackCommonFields.
                reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new object[] { new ConstrainedStream(reader.BaseStream, (width != 0) ? (width < 128) ? width : 0 : 128) });
            }
            catch (Exception) { throw new MessageUnpackException("Width"); }

            if (leaf == TekLeafAction.AddRule)
            {
                TekActionValueAddRule structure = new TekActionValueAddRule();
                structure.Leaf = leaf;
                // widthCache is set directly because the Width setter would have the same effect
                // but the subclass must see it before UnpackClassifiedFields runs.
                structure.widthCache = width;
                structure.UnpackClassifiedFields(reader);
                return structure;
            }
            else if (leaf == TekLeafAction.DeleteRule)
            {
                TekActionValueDeleteRule structure = new TekActionValueDeleteRule();
                structure.Leaf = leaf;
                structure.widthCache = width;
                structure.UnpackClassifiedFields(reader);
                return structure;
            }
            else if (leaf == TekLeafAction.ResetOnu)
            {
                BeltaraActionValueResetOnu structure = new BeltaraActionValueResetOnu();
                structure.Leaf = leaf;
                structure.widthCache = width;
                structure.UnpackClassifiedFields(reader);
                return structure;
            }
            else if (leaf == TekLeafAction.ClearStats)
            {
                TekActionValueClearStats structure = new TekActionValueClearStats();
                structure.Leaf = leaf;
                structure.widthCache = width;
                structure.UnpackClassifiedFields(reader);
                return structure;
            }
            else if (leaf == TekLeafAction.SetQueueConfig)
            {
                TekActionValueSetQueueConfig structure = new TekActionValueSetQueueConfig();
                structure.Leaf = leaf;
                structure.widthCache = width;
                structure.UnpackClassifiedFields(reader);
                return structure;
            }
            else if (leaf == TekLeafAction.GetQueueConfig)
            {
                TekActionValueGetQueueConfig structure = new TekActionValueGetQueueConfig();
                structure.Leaf = leaf;
                structure.widthCache = width;
                structure.UnpackClassifiedFields(reader);
                return structure;
            }
            else if (leaf == TekLeafAction.EraseNvs)
            {
                BeltaraActionValueEraseNvs structure = new BeltaraActionValueEraseNvs();
                structure.Leaf = leaf;
                structure.widthCache = width;
                structure.UnpackClassifiedFields(reader);
                return structure;
            }
            else if (leaf == TekLeafAction.SetIgmpConfig)
            {
                TekActionValueSetIgmpConfig structure = new TekActionValueSetIgmpConfig();
                structure.Leaf = leaf;
                structure.widthCache = width;
                structure.UnpackClassifiedFields(reader);
                return structure;
            }
            else if (leaf == TekLeafAction.GetIgmpConfig)
            {
                TekActionValueGetIgmpConfig structure = new TekActionValueGetIgmpConfig();
                structure.Leaf = leaf;
                structure.widthCache = width;
                structure.UnpackClassifiedFields(reader);
                return structure;
            }
            else if (leaf == TekLeafAction.GetIgmpGroupInfo)
            {
                BeltaraActionValueGetIgmpGroupInfo structure = new BeltaraActionValueGetIgmpGroupInfo();
                structure.Leaf = leaf;
                structure.widthCache = width;
                structure.UnpackClassifiedFields(reader);
                return structure;
            }
            else if (leaf == TekLeafAction.AddIgmpGroup)
            {
                TekActionValueAddIgmpGroup structure = new TekActionValueAddIgmpGroup();
                structure.Leaf = leaf;
                structure.widthCache = width;
                structure.UnpackClassifiedFields(reader);
                return structure;
            }
            else if (leaf == TekLeafAction.GetOamRate)
            {
                BeltaraActionValueGetOamRate structure = new BeltaraActionValueGetOamRate();
                structure.Leaf = leaf;
                structure.widthCache = width;
                structure.UnpackClassifiedFields(reader);
                return structure;
            }
            else if (leaf == TekLeafAction.SetOamRate)
            {
                BeltaraActionValueSetOamRate structure = new BeltaraActionValueSetOamRate();
                structure.Leaf = leaf;
                structure.widthCache = width;
                structure.UnpackClassifiedFields(reader);
                return structure;
            }
            else if (leaf == TekLeafAction.GetLoadInfo)
            {
                BeltaraActionValueGetLoadInfo structure = new BeltaraActionValueGetLoadInfo();
                structure.Leaf = leaf;
                structure.widthCache = width;
                structure.UnpackClassifiedFields(reader);
                return structure;
            }
            else
            {
                // Any leaf not listed falls back to the unknown structure, so unrecognized
                // commands still parse instead of failing.
                TekActionValueUnknown structure = new TekActionValueUnknown();
                structure.Leaf = leaf;
                structure.widthCache = width;
                structure.UnpackClassifiedFields(reader);
                return structure;
            }
        }

        protected int GetCommonByteLength()
        {
            int size = 0;
            size += unparsedBytes.Count;
            // Two bytes for the leaf and one for the width.
            size += 2;
            size += 1;
            return size;
        }

        /// <summary>
        /// Gets the length of the object in bytes
        /// </summary>
        /// <returns>Returns length of structure in bytes</returns>
        public int GetByteLength()
        {
            // Unlike Width, this total includes the three header bytes.
            return GetCommonByteLength() + GetSpecificByteLength();
        }

        protected abstract int GetSpecificByteLength();
        protected abstract void UnpackClassifiedFields(BinaryReader reader);

        public abstract Object Clone();
    }
}
