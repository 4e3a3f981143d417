/*
 * Holds one OLT field selector as five numeric fields and turns it to and from a fixed six-byte
 * wire form. Pack and Unpack use the same field order, GetByteLength reports the matching size,
 * and Clone and Equals cover the same five fields.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class OltFieldSelector : PackableBase, ICustomType, IEquatable<OltFieldSelector>
    {
        /// <summary>
        /// The only two-byte field; every other field is a single Byte, and each starts at zero.
        /// </summary>
        private UInt16 refCount;
        private Byte layerSelect;
        private Byte dwordOffset;
        private Byte lsb;
        private Byte bitWidth;
        public OltFieldSelector()
        {
            refCount = 0;
            layerSelect = 0;
            dwordOffset = 0;
            lsb = 0;
            bitWidth = 0;
        }
        
        public UInt16 RefCount { get { return refCount; } set { refCount = value; } }
        public Byte LayerSelect { get { return layerSelect; } set { layerSelect = value; } }
        public Byte DwordOffset { get { return dwordOffset; } set { dwordOffset = value; } }
        public Byte Lsb { get { return lsb; } set { lsb = value; } }
        public Byte BitWidth { get { return bitWidth; } set { bitWidth = value; } }
        /// <summary>
        /// Compares all five fields, so selectors that differ only in RefCount are not equal; null
        /// gives false.
        /// </summary>
        public Boolean Equals(OltFieldSelector other)
        {
            if ((Object)other == null) return false;
            return RefCount.Equals(other.RefCount) && LayerSelect.Equals(other.LayerSelect) && DwordOffset.Equals(other.DwordOffset) && Lsb.Equals(other.Lsb) && BitWidth.Equals(other.BitWidth);
        }
        /// <summary>
        /// BinaryWriter writes the UInt16 little-endian, so a RefCount of 0x0102 goes out as 02 01,
        /// followed by the four single bytes in declaration order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(RefCount);
            writer.Write(LayerSelect);
            writer.Write(DwordOffset);
            writer.Write(Lsb);
            writer.Write(BitWidth);
        }
        public OltFieldSelector Clone()
        {
            OltFieldSelector retVal = new OltFieldSelector();

            retVal.RefCount = RefCount;
            retVal.LayerSelect = LayerSelect;
            retVal.DwordOffset = DwordOffset;
            retVal.Lsb = Lsb;
            retVal.BitWidth = BitWidth;

            return retVal;
        }
        /// <summary>
        /// 2 for RefCount plus 1 each for LayerSelect, DwordOffset, Lsb and BitWidth gives 6, the
        /// number of bytes Pack writes.
        /// </summary>
        public Int32 GetByteLength()
        {
            Int32 retVal = 0;
            retVal += 2;
            retVal += 1;
            retVal += 1;
            retVal += 1;
            retVal += 1;
            return retVal;
        }
        /// <summary>
        /// Reads fields in the order Pack writes them; fewer than six bytes left makes BinaryReader
        /// throw EndOfStreamException.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            RefCount = reader.ReadUInt16();
            LayerSelect = reader.ReadByte();
            DwordOffset = reader.ReadByte();
            Lsb = reader.ReadByte();
            BitWidth = reader.ReadByte();
        }
        Object ICloneable.Clone()
        {
            return Clone();
        }
    };
}
