/*
 * Holds a five-byte field selector made of RefCount, LayerSelect, DwordOffset, Lsb and BitWidth,
 * and packs, unpacks, clones and compares it. Pack and Unpack use the same fixed order, one byte
 * per property. GetByteLength therefore always returns 5, and the layout has no length or count
 * prefix.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class OnuFieldSelector: PackableBase, ICustomType,
        ICloneable, IEquatable<OnuFieldSelector>
    {
        /// <summary>
        /// All five bytes start at 0, so a new selector packs to five zero bytes.
        /// </summary>
        public OnuFieldSelector()
        {
            refCount = 0;
            layerSelect = 0;
            dwordOffset = 0;
            lsb = 0;
            bitWidth = 0;
        }


        private byte refCount;
        public byte RefCount
        {
            get { return refCount; }
            set { refCount = value; }
        }


        private byte layerSelect;
        public byte LayerSelect
        {
            get { return layerSelect; }
            set { layerSelect = value; }
        }


        private byte dwordOffset;
        public byte DwordOffset
        {
            get { return dwordOffset; }
            set { dwordOffset = value; }
        }


        private byte lsb;
        public byte Lsb
        {
            get { return lsb; }
            set { lsb = value; }
        }


        private byte bitWidth;
        public byte BitWidth
        {
            get { return bitWidth; }
            set { bitWidth = value; }
        }


        /// <summary>
        /// Two selectors are equal only when all five bytes match. A null argument gives false.
        /// </summary>
        public bool Equals(OnuFieldSelector other)
        {
            if (other == null)
                return false;

            if (RefCount.Equals(other.RefCount) &&
                LayerSelect.Equals(other.LayerSelect) &&
                DwordOffset.Equals(other.DwordOffset) &&
                Lsb.Equals(other.Lsb) &&
                BitWidth.Equals(other.BitWidth))
            {
                return true;
            }

            return false;
        }


        public override void Pack(BinaryWriter writer)
        {
            writer.Write((byte) RefCount);
            writer.Write((byte) LayerSelect);
            writer.Write((byte) DwordOffset);
            writer.Write((byte) Lsb);
            writer.Write((byte) BitWidth);
        }


        /// <summary>
        /// Each property is a byte, so the copy shares no state with the source.
        /// </summary>
        public OnuFieldSelector Clone()
        {
            var result = new OnuFieldSelector();
            result.RefCount = RefCount;
            result.LayerSelect = LayerSelect;
            result.DwordOffset = DwordOffset;
            result.Lsb = Lsb;
            result.BitWidth = BitWidth;

            return result;
        }


        public int GetByteLength()
        {
            int length = 0;
            length++;	////RefCount
            length++;	////LayerSelect
            length++;	////DwordOffset
            length++;	////Lsb
            length++;	////BitWidth

            return length;
        }


        /// <summary>
        /// Reads the five bytes in the order Pack writes them. A stream shorter than five bytes
        /// makes BinaryReader throw EndOfStreamException, which can happen after some properties
        /// have already been set.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            RefCount = reader.ReadByte();
            LayerSelect = reader.ReadByte();
            DwordOffset = reader.ReadByte();
            Lsb = reader.ReadByte();
            BitWidth = reader.ReadByte();
        }


        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
