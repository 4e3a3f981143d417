using System;
using System.IO;
using System.Text;

namespace Utilities
{
    /// <summary>
    /// A BinaryWriter that writes multi-byte numbers in network (big-endian) byte order.
    /// Single bytes, byte arrays, booleans and strings write as in BinaryWriter.
    /// </summary>
    public class BigEndianBinaryWriter : BinaryWriter
    {
        public BigEndianBinaryWriter(Stream output)
            : base(output)
        {
        }

        public BigEndianBinaryWriter(Stream output, Encoding encoding)
            : base(output, encoding)
        {
        }

        // BinaryWriter always writes little-endian, whatever the machine, so each value is
        // handed to the base with its bytes reversed.

        public override void Write(short value)
        {
            Write((ushort)value);
        }

        public override void Write(ushort value)
        {
            base.Write((ushort)((value >> 8) | (value << 8)));
        }

        public override void Write(int value)
        {
            Write((uint)value);
        }

        public override void Write(uint value)
        {
            base.Write(BigEndianBinaryReader.Swap(value));
        }

        public override void Write(long value)
        {
            Write((ulong)value);
        }

        public override void Write(ulong value)
        {
            base.Write((ulong)BigEndianBinaryReader.Swap((uint)value) << 32 | BigEndianBinaryReader.Swap((uint)(value >> 32)));
        }

        public override void Write(float value)
        {
            byte[] bytes = BitConverter.GetBytes(value);
            if (BitConverter.IsLittleEndian)
                Array.Reverse(bytes);
            base.Write(bytes);
        }

        public override void Write(double value)
        {
            Write(BitConverter.DoubleToInt64Bits(value));
        }
    }
}
