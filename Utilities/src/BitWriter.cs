using System;
using System.IO;

namespace Utilities
{
    /// <summary>
    /// Writes values of any bit width one after another into a stream, without padding between
    /// them. Big-endian: each value goes most significant bit first and bytes fill from bit 7
    /// down. Little-endian: least significant bit first and bytes fill from bit 0 up, so
    /// byte-aligned values come out in little-endian byte order.
    /// </summary>
    public class BitWriter
    {
        private readonly Stream stream;
        private readonly bool bigEndian;
        private int buffer;
        private int bufferedBits;

        public BitWriter(Stream stream, bool bigEndian)
        {
            this.stream = stream;
            this.bigEndian = bigEndian;
        }

        public Stream BaseStream
        {
            get { return stream; }
        }

        public void Write(bool value)
        {
            Write(value ? 1UL : 0UL, 1);
        }

        public void Write(byte value)
        {
            Write(value, 8);
        }

        public void Write(ushort value)
        {
            Write(value, 16);
        }

        public void Write(uint value)
        {
            Write(value, 32);
        }

        public void Write(ulong value)
        {
            Write(value, 64);
        }

        /// <summary>
        /// Writes the low <paramref name="bits"/> bits of value (0 to 64).
        /// </summary>
        public void Write(ulong value, int bits)
        {
            for (int i = 0; i < bits; i++)
            {
                int bitIndex = bigEndian ? bits - 1 - i : i;
                int bit = (int)((value >> bitIndex) & 1);
                if (bigEndian)
                    buffer |= bit << (7 - bufferedBits);
                else
                    buffer |= bit << bufferedBits;

                if (++bufferedBits == 8)
                {
                    stream.WriteByte((byte)buffer);
                    buffer = 0;
                    bufferedBits = 0;
                }
            }
        }

        /// <summary>
        /// Writes a partly filled last byte, padded with zero bits.
        /// </summary>
        public void FlushBuffer()
        {
            FlushBuffer(false);
        }

        /// <param name="flushStream">Also flush the underlying stream.</param>
        public void FlushBuffer(bool flushStream)
        {
            if (bufferedBits > 0)
            {
                stream.WriteByte((byte)buffer);
                buffer = 0;
                bufferedBits = 0;
            }
            if (flushStream)
                stream.Flush();
        }

        /// <summary>
        /// Writes any partial byte and closes the underlying stream.
        /// </summary>
        public void Close()
        {
            FlushBuffer(true);
            stream.Close();
        }
    }
}
