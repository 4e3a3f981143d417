/*
 * Holds five unsigned values as a fixed 6-byte record and round-trips them through BinaryWriter
 * and BinaryReader. Pack, Unpack, GetByteLength, Clone and Equals all walk the fields in the same
 * order: RefCount, LayerSelect, DwordOffset, Lsb, BitWidth. Each property setter raises
 * PropertyChanged only when the value actually changes. Unpack assigns through those setters, so
 * reading into an existing instance notifies listeners of each field that differs.
 */
using System;
using System.IO;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class OltFieldSelector
        : PackableNotifyBase
        , ICustomType
        , IEquatable<OltFieldSelector>
    {
        private UInt16 refCount;
        private Byte layerSelect;
        private Byte dwordOffset;
        private Byte lsb;
        private Byte bitWidth;
        
        /// <summary>
        /// Writes the backing fields directly, so a fresh instance starts at all zeros without
        /// raising any change notifications.
        /// </summary>
        public OltFieldSelector()
            : base()
        {
            this.refCount = 0;
            this.layerSelect = 0;
            this.dwordOffset = 0;
            this.lsb = 0;
            this.bitWidth = 0;
        }
        
        /// <summary>
        /// Chains to the default constructor first and then assigns through the properties, so the
        /// same change checks and notifications apply as for any later assignment.
        /// </summary>
        public OltFieldSelector(UInt16 refCount, Byte layerSelect, Byte dwordOffset, Byte lsb, Byte bitWidth)
            : this()
        {
            this.RefCount = refCount;
            this.LayerSelect = layerSelect;
            this.DwordOffset = dwordOffset;
            this.Lsb = lsb;
            this.BitWidth = bitWidth;
        }
        
        public UInt16 RefCount
        {
            get
            {
                return this.refCount;
            }
            set
            {
                // Returning early on an unchanged value keeps PropertyChanged from firing for
                // no-op assignments; every setter below uses the same guard.
                if (value == this.RefCount)
                    return;
                refCount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RefCount"));
            }
        }
        
        public Byte LayerSelect
        {
            get
            {
                return this.layerSelect;
            }
            set
            {
                if (value == this.LayerSelect)
                    return;
                layerSelect = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LayerSelect"));
            }
        }
        
        public Byte DwordOffset
        {
            get
            {
                return this.dwordOffset;
            }
            set
            {
                if (value == this.DwordOffset)
                    return;
                dwordOffset = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DwordOffset"));
            }
        }
        
        public Byte Lsb
        {
            get
            {
                return this.lsb;
            }
            set
            {
                if (value == this.Lsb)
                    return;
                lsb = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Lsb"));
            }
        }
        
        public Byte BitWidth
        {
            get
            {
                return this.bitWidth;
            }
            set
            {
                if (value == this.BitWidth)
                    return;
                bitWidth = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BitWidth"));
            }
        }
        
        /// <summary>
        /// Compares each field by value; a null argument yields false rather than throwing.
        /// </summary>
        public bool Equals(OltFieldSelector other)
        {
            if (other == null) return false;

            return this.RefCount.Equals(other.RefCount) &&
                this.LayerSelect.Equals(other.LayerSelect) &&
                this.DwordOffset.Equals(other.DwordOffset) &&
                this.Lsb.Equals(other.Lsb) &&
                this.BitWidth.Equals(other.BitWidth);
        }
        
        public override void Pack(BinaryWriter writer)
        {
            // BinaryWriter writes the UInt16 little-endian, so RefCount 0x0102 goes out as bytes
            // 02 01, followed by one byte for each remaining field; this order must match Unpack
            // and GetByteLength.
            writer.Write(this.RefCount);
            writer.Write(this.LayerSelect);
            writer.Write(this.DwordOffset);
            writer.Write(this.Lsb);
            writer.Write(this.BitWidth);
        }
        
        /// <summary>
        /// Builds the copy through the setters; every field is a value type, so the copy shares no
        /// state with the original.
        /// </summary>
        public OltFieldSelector Clone()
        {
            var retVal = new OltFieldSelector();
            retVal.RefCount = this.RefCount;
            retVal.LayerSelect = this.LayerSelect;
            retVal.DwordOffset = this.DwordOffset;
            retVal.Lsb = this.Lsb;
            retVal.BitWidth = this.BitWidth;
            return retVal;
        }
        
        /// <summary>
        /// Always 6 bytes: 2 for RefCount plus one for each of the four Byte fields, matching what
        /// Pack writes.
        /// </summary>
        public int GetByteLength()
        {
            var retVal = 0;
            retVal += 2; // RefCount
            retVal += 1; // LayerSelect
            retVal += 1; // DwordOffset
            retVal += 1; // Lsb
            retVal += 1; // BitWidth
            return retVal;
        }
        
        public override void Unpack(BinaryReader reader)
        {
            // Each read is wrapped separately, so a short stream surfaces as a
            // MessageUnpackException naming the first field that could not be read; fields read
            // before it keep their new values.
            try { this.RefCount = reader.ReadUInt16(); }
             catch (Exception) { throw new MessageUnpackException("RefCount"); }
            try { this.LayerSelect = reader.ReadByte(); }
             catch (Exception) { throw new MessageUnpackException("LayerSelect"); }
            try { this.DwordOffset = reader.ReadByte(); }
             catch (Exception) { throw new MessageUnpackException("DwordOffset"); }
            try { this.Lsb = reader.ReadByte(); }
             catch (Exception) { throw new MessageUnpackException("Lsb"); }
            try { this.BitWidth = reader.ReadByte(); }
             catch (Exception) { throw new MessageUnpackException("BitWidth"); }
        }
        
        #region ICloneable Support
        /// <summary>
        /// Explicit ICloneable implementation that forwards to the typed Clone.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion
    }
}
