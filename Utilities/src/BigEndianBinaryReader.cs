using System;
using System.IO;
using System.Text;

namespace Utilities
{
    /// <summary>
    /// A BinaryReader that reads multi-byte numbers in network (big-endian) byte order.
    /// Single bytes, byte arrays, booleans and strings read as in BinaryReader.
    /// </summary>
    public class BigEndianBinaryReader : BinaryReader
    {
        public BigEndianBinaryReader(Stream input)
            : base(input)
        {
        }

        public BigEndianBinaryReader(Stream input, Encoding encoding)
            : base(input, encoding)
        {
        }

        // BinaryReader always reads little-endian, whatever the machine, so each value is the
        // base value with its bytes reversed.

        public override short ReadInt16()
        {
            return (short)ReadUInt16();
        }

        public override ushort ReadUInt16()
        {
            ushort v = base.ReadUInt16();
            return (ushort)((v >> 8) | (v << 8));
        }

        public override int ReadInt32()
        {
            return (int)ReadUInt32();
        }

        public override uint ReadUInt32()
        {
            return Swap(base.ReadUInt32());
        }

        public override long ReadInt64()
        {
            return (long)ReadUInt64();
        }

        public override ulong ReadUInt64()
        {
            ulong v = base.ReadUInt64();
            return (ulong)Swap((uint)v) << 32 | Swap((uint)(v >> 32));
        }

        public override float ReadSingle()
        {
            return BitConverter.ToSingle(ReadReversed(4), 0);
        }

        public override double ReadDouble()
        {
            return BitConverter.Int64BitsToDouble(ReadInt64());
        }

        internal static uint Swap(uint v)
        {
            return (v >> 24) | ((v >> 8) & 0xFF00) | ((v << 8) & 0xFF0000) | (v << 24);
        }

        /// <summary>
        /// Reads count bytes and returns them in the machine's byte order for BitConverter.
        /// </summary>
        private byte[] ReadReversed(int count)
        {
            byte[] bytes = ReadBytes(count);
            if (bytes.Length != count)
                throw new EndOfStreamException();
            if (BitConverter.IsLittleEndian)
                Array.Reverse(bytes);
            return bytes;
        }
    }
}
