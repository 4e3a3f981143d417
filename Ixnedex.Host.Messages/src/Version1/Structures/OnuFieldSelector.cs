using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.MessageFramework.StructureFields;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// OnuFieldSelector structure
    /// </summary>
    public class OnuFieldSelector : PackableNotifyBase, ICustomType, IEquatable<OnuFieldSelector>
    {
        #region Properties
        /// <summary>
        /// Every field is an unsigned byte from 0 to 255, and nothing bounds the offsets or widths
        /// against each other.
        /// </summary>
        private byte refCount;
        private byte layerSelect;
        private byte dwordOffset;
        private byte lsb;
        private byte bitWidth;
        #endregion

        #region Construction
        /// <summary>
        /// Default constructor
        /// </summary>
        public OnuFieldSelector()
        {
            // A default selector is all zeros, including BitWidth 0.
            refCount = 0;
            layerSelect = 0;
            dwordOffset = 0;
            lsb = 0;
            bitWidth = 0;
        }

        /// <summary>
        /// Value constructor
        /// </summary>
        /// <param name="refCount">Reference count</param>
        /// <param name="layerSelect">Which layer to use for matching</param>
        /// <param name="dwordOffset">Byte offset from which to add 4 bytes to form DWORD</param>
        /// <param name="lsb">Bit offset from LSB of DWORD</param>
        /// <param name="bitWidth">Bit width to match</param>
        public OnuFieldSelector(byte refCount, byte layerSelect, byte dwordOffset, byte lsb, byte bitWidth)
            : this()
        {
            RefCount = refCount;
            LayerSelect = layerSelect;
            DwordOffset = dwordOffset;
            Lsb = lsb;
            BitWidth = bitWidth;
        }
        #endregion

        #region Accessors
        /// <summary>
        /// Reference count
        /// </summary>
        public byte RefCount
        {
            get { return refCount; }
            set
            {
                if (value != RefCount)
                {
                    refCount = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("RefCount"));
                };
            }
        }

        /// <summary>
        /// Which layer to use for matching
        /// </summary>
        public byte LayerSelect
        {
            get { return layerSelect; }
            set
            {
                if (value != LayerSelect)
                {
                    layerSelect = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("LayerSelect"));
                };
            }
        }

        /// <summary>
        /// Byte offset from which to add 4 bytes to form DWORD
        /// </summary>
        public byte DwordOffset
        {
            get { return dwordOffset; }
            set
            {
                if (value != DwordOffset)
                {
                    dwordOffset = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("DwordOffset"));
                };
            }
        }

        /// <summary>
        /// Bit offset from LSB of DWORD
        /// </summary>
        public byte Lsb
        {
            get { return lsb; }
            set
            {
                if (value != Lsb)
                {
                    lsb = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Lsb"));
                };
            }
        }

        /// <summary>
        /// Bit width to match
        /// </summary>
        public byte BitWidth
        {
            get { return bitWidth; }
            set
            {
                if (value != BitWidth)
                {
                    bitWidth = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("BitWidth"));
                };
            }
        }

        #endregion
        
        #region IEquatable<OnuFieldSelector> Members

        /// <summary>
        /// Test for equality
        /// </summary>
        /// <param name="other">The object to test against</param>
        /// <returns>True if equal, false otherwise</returns>
        public bool Equals(OnuFieldSelector other)
        {
            if (other == null) return false;
            if (RefCount.Equals(other.RefCount) == false) return false;
            if (LayerSelect.Equals(other.LayerSelect) == false) return false;
            if (DwordOffset.Equals(other.DwordOffset) == false) return false;
            if (Lsb.Equals(other.Lsb) == false) return false;
            if (BitWidth.Equals(other.BitWidth) == false) return false;

            return true;
        }
        #endregion

        #region Packing/Unpacking
        /// <summary>
        /// Packs the structure instance into the binary writer.
        /// </summary>
        /// <param name="writer">The binary writer to pack into.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The wire order is RefCount, LayerSelect, DwordOffset, Lsb, BitWidth, one byte each
            // (5 bytes); Unpack must read in the same order.
            writer.Write(RefCount);
            writer.Write(LayerSelect);
            writer.Write(DwordOffset);
            writer.Write(Lsb);
            writer.Write(BitWidth);
        }
        #endregion
        
        #region ICloneable members
        /// <summary>
        /// Creates a duplicate of this instance.
        /// </summary>
        /// <returns>A copy of this instance</returns>
        public OnuFieldSelector Clone()
        {
            var other = new OnuFieldSelector();
            other.RefCount = RefCount;
            other.LayerSelect = LayerSelect;
            other.DwordOffset = DwordOffset;
            other.Lsb = Lsb;
            other.BitWidth = BitWidth;
            return other;
        }
        #endregion
        
        #region IByteLength Members

        /// <summary>
        /// Gets the byte length.
        /// </summary>
        /// <value>The byte length.</value>
        public int GetByteLength()
        {
            // This total must match Pack: 5 × 1 = 5 bytes.
            var length = 0;
            length += FieldLengths.OneByte; // RefCount
            length += FieldLengths.OneByte; // LayerSelect
            length += FieldLengths.OneByte; // DwordOffset
            length += FieldLengths.OneByte; // Lsb
            length += FieldLengths.OneByte; // BitWidth
            return length;
        }
        #endregion

        /// <summary>
        /// Unpacks the structure instance from the binary reader.
        /// </summary>
        /// <param name="reader">The binary reader to retrieve the data from.</param>
        public override void Unpack(BinaryReader reader)
        {

            // Fields are assigned as they are read, so if a read fails partway, the earlier fields
            // keep their new values and the exception names the field that failed.
            try { RefCount = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("RefCount"); }

            try { LayerSelect = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("LayerSelect"); }

            try { DwordOffset = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("DwordOffset"); }

            try { Lsb = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Lsb"); }

            try { BitWidth = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("BitWidth"); }
        }

        /// <summary>
        /// Creates a duplicate of this instance.
        /// </summary>
        /// <returns>A copy of this instance</returns>
        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
