/*
 * Holds one ONU field selector as five single-byte values (RefCount, LayerSelect, DwordOffset, Lsb
 * and BitWidth) and converts it to and from a fixed 5-byte wire form. Pack and Unpack move the
 * bytes in that order, and GetByteLength reports the constant 5. No value is range-checked: the
 * setters and Unpack accept any byte, and the fields are not checked against one another. Each
 * setter calls OnPropertyChanged only on a real change. The descriptor classes expose every field
 * by name for generic reads and writes through those same setters.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Single ONU field selector
    /// </summary>
    public class OnuFieldSelector : PackableNotifyBase, ICustomType, IEquatable<OnuFieldSelector>, ICloneable
    {
        public OnuFieldSelector()
        {
            // All five bytes start at zero and are set on the fields directly, so construction
            // raises no notification.
            refCount = 0;
            layerSelect = 0;
            dwordOffset = 0;
            lsb = 0;
            bitWidth = 0;
        }

        /// <summary>
        /// After this() zeroes everything, each argument goes through its setter, so only non-zero
        /// arguments cause a notification.
        /// </summary>
        public OnuFieldSelector(byte refCount, byte layerSelect, byte dwordOffset, byte lsb, byte bitWidth)
        : this()
        {
            RefCount = refCount;
            LayerSelect = layerSelect;
            DwordOffset = dwordOffset;
            Lsb = lsb;
            BitWidth = bitWidth;
        }

        #region Properties

        /// <summary>
        /// Reference count
        /// </summary>
        public byte RefCount
        {
            get { return refCount; }
            set
            {
                // Returning early on an equal value means Unpack and Clone notify only for bytes
                // that actually change.
                if (value == RefCount) return;
                refCount = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("RefCount"));
            }
        }
        private byte refCount;

        /// <summary>
        /// Layer select
        /// </summary>
        public byte LayerSelect
        {
            get { return layerSelect; }
            set
            {
                if (value == LayerSelect) return;
                layerSelect = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LayerSelect"));
            }
        }
        private byte layerSelect;
        /// <summary>
        /// DWORD offset into field
        /// </summary>
        public byte DwordOffset
        {
            get { return dwordOffset; }
            set
            {
                if (value == DwordOffset) return;
                dwordOffset = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DwordOffset"));
            }
        }
        private byte dwordOffset;

        /// <summary>
        /// Least significant bit offset
        /// </summary>
        public byte Lsb
        {
            get { return lsb; }
            set
            {
                if (value == Lsb) return;
                lsb = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Lsb"));
            }
        }
        private byte lsb;
        /// <summary>
        /// Bit width of field
        /// </summary>
        public byte BitWidth
        {
            get { return bitWidth; }
            set
            {
                if (value == BitWidth) return;
                bitWidth = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("BitWidth"));
            }
        }
        private byte bitWidth;
        #endregion

        #region IEquatable

        /// <summary>
        /// Compares this instance of the class to other for equality
        /// </summary>
        /// <param name="other">The object to compare this with.</param>
        /// <returns>True if equal, false otherwise.</returns>
        public bool Equals(OnuFieldSelector other)
        {
            if (other == null)
                return false;

            // Equality is by value over all five bytes, checked in wire order, and the first
            // mismatch ends the comparison.
            return (RefCount.Equals(other.RefCount)
                && LayerSelect.Equals(other.LayerSelect)
                && DwordOffset.Equals(other.DwordOffset)
                && Lsb.Equals(other.Lsb)
                && BitWidth.Equals(other.BitWidth));
        }
        #endregion

        #region IBytePackable

        /// <summary>
        /// Packs this class instance into the given packet
        /// </summary>
        /// <param name="writer">The BinaryWriter to pack into.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The five bytes are written in fixed order with no padding or length prefix. Unpack
            // and GetByteLength depend on this exact layout.
            writer.Write(RefCount);
            writer.Write(LayerSelect);
            writer.Write(DwordOffset);
            writer.Write(Lsb);
            writer.Write(BitWidth);
        }
        #endregion

        #region FieldObjectConversions

        /// <summary>
        /// Clone the current object instance
        /// </summary>
        /// <returns>Cloned object</returns>
        public OnuFieldSelector Clone()
        {
            // Every member is a byte, so copying the values gives a copy that shares nothing with
            // this instance.
            OnuFieldSelector copy = new OnuFieldSelector();

            copy.RefCount = RefCount;
            copy.LayerSelect = LayerSelect;
            copy.DwordOffset = DwordOffset;
            copy.Lsb = Lsb;
            copy.BitWidth = BitWidth;
            return copy;
        }
        /// <summary>
        /// Returns the packed length of the message or substructure
        /// </summary>
        /// <returns></returns>
        public int GetByteLength()
        {
            // Each of the five single-byte fields adds 1, giving 5. This count has to change
            // together with Pack if a field is added or widened.
            int packedLength = 0;
            packedLength += 1;
            packedLength += 1;
            packedLength += 1;
            packedLength += 1;
            packedLength += 1;
            return packedLength;
        }
        /// <summary>
        /// Unpacks this class instance from the provided packet
        /// </summary>
        /// <param name="reader">The BinaryReader to unpack from.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Each read is wrapped so that a failure names the field that failed. Example: with
            // three bytes left in the stream, RefCount, LayerSelect and DwordOffset take their new
            // values. ReadByte for Lsb then throws at the end of the stream,
            // MessageUnpackException("Lsb") is raised, and BitWidth keeps its old value.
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
        #endregion

        #region ICloneable

        /// <summary>
        /// Clone this object instance.
        /// </summary>
        /// <returns>Cloned object</returns>
        Object ICloneable.Clone()
        {
            // Exposes the typed Clone through the untyped ICloneable interface.
            return Clone();
        }

        #endregion
    }

    /// <summary>
    /// Registers the structure under the ONU management category with its internal name, display
    /// name and description. The last base argument is passed as null.
    /// </summary>
    internal class OnuFieldSelectorDescriptor : StructureDescriptor<OnuFieldSelector>
    {
        #region Constructors

        public OnuFieldSelectorDescriptor()
            : base("OnuFieldSelector", "ONU Field Selector", "Single ONU field selector", Categories.OnuManagement, null)
        {
        }
        #endregion

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The descriptors are listed in the same order as the bytes on the wire.
            return new IFieldDescriptor[] {
				new OnuFieldSelector_RefCountFieldDescriptor(),
				new OnuFieldSelector_LayerSelectFieldDescriptor(),
				new OnuFieldSelector_DwordOffsetFieldDescriptor(),
				new OnuFieldSelector_LsbFieldDescriptor(),
				new OnuFieldSelector_BitWidthFieldDescriptor()
			};
        }
    }

    internal class OnuFieldSelector_RefCountFieldDescriptor : FieldDescriptor<byte, OnuFieldSelector>
    {
        #region Constructors

        /// <summary>
        /// Supplies the internal name, display name and description for RefCount. The other field
        /// descriptors follow the same pattern for their own fields.
        /// </summary>
        public OnuFieldSelector_RefCountFieldDescriptor()
            : base(
                "RefCount",
                "Ref Count",
                "Reference count")
        {
        }
        #endregion

        #region Accessors

        public override byte GetValue(OnuFieldSelector parent)
        {
            return parent.RefCount;
        }

        public override void SetValue(OnuFieldSelector parent, byte value)
        {
            // Writing through the property gives descriptor edits the same equal-value check and
            // notification as direct assignment.
            parent.RefCount = value;
        }
        #endregion
    }

    internal class OnuFieldSelector_LayerSelectFieldDescriptor : FieldDescriptor<byte, OnuFieldSelector>
    {
        #region Constructors

        public OnuFieldSelector_LayerSelectFieldDescriptor()
            : base(
                "LayerSelect",
                "Layer Select",
                "Layer select")
        {
        }
        #endregion

        #region Accessors

        public override byte GetValue(OnuFieldSelector parent)
        {
            return parent.LayerSelect;
        }

        public override void SetValue(OnuFieldSelector parent, byte value)
        {
            parent.LayerSelect = value;
        }
        #endregion
    }

    internal class OnuFieldSelector_DwordOffsetFieldDescriptor : FieldDescriptor<byte, OnuFieldSelector>
    {
        #region Constructors

        public OnuFieldSelector_DwordOffsetFieldDescriptor()
            : base(
                "DwordOffset",
                "Dword Offset",
                "DWORD offset into field")
        {
        }
        #endregion

        #region Accessors

        public override byte GetValue(OnuFieldSelector parent)
        {
            return parent.DwordOffset;
        }

        public override void SetValue(OnuFieldSelector parent, byte value)
        {
            // No limit is applied, so any byte value coming from the descriptor is stored.
            parent.DwordOffset = value;
        }
        #endregion
    }

    internal class OnuFieldSelector_LsbFieldDescriptor : FieldDescriptor<byte, OnuFieldSelector>
    {
        #region Constructors

        public OnuFieldSelector_LsbFieldDescriptor()
            : base(
                "Lsb",
                "Lsb",
                "Least significant bit offset")
        {
        }
        #endregion

        #region Accessors

        public override byte GetValue(OnuFieldSelector parent)
        {
            return parent.Lsb;
        }

        public override void SetValue(OnuFieldSelector parent, byte value)
        {
            // Lsb is stored as given and is not compared with BitWidth or DwordOffset here.
            parent.Lsb = value;
        }
        #endregion
    }

    internal class OnuFieldSelector_BitWidthFieldDescriptor : FieldDescriptor<byte, OnuFieldSelector>
    {
        #region Constructors

        public OnuFieldSelector_BitWidthFieldDescriptor()
            : base(
                "BitWidth",
                "Bit Width",
                "Bit width of field")
        {
        }
        #endregion

        #region Accessors

        public override byte GetValue(OnuFieldSelector parent)
        {
            return parent.BitWidth;
        }

        public override void SetValue(OnuFieldSelector parent, byte value)
        {
            // BitWidth is stored as given. Zero and values wider than a DWORD are both accepted
            // here.
            parent.BitWidth = value;
        }
        #endregion
    }
}
