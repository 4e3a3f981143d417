using System;
using System.IO;

namespace Utilities
{
    /// <summary>
    /// Reads what BitWriter writes: values of any bit width packed one after another, most
    /// significant bit first when big-endian, least significant bit first otherwise.
    /// Reading past the end of the stream throws EndOfStreamException.
    /// </summary>
    public class BitReader
    {
        private readonly Stream stream;
        private readonly bool bigEndian;
        private int buffer;
        private int bufferedBits;
        private long bufferPosition = -1;

        public BitReader(Stream stream, bool bigEndian)
        {
            this.stream = stream;
            this.bigEndian = bigEndian;
        }

        public Stream BaseStream
        {
            get { return stream; }
        }

        public byte ReadByte()
        {
            return (byte)ReadUlong(8);
        }

        public ushort ReadUshort()
        {
            return (ushort)ReadUlong(16);
        }

        public ulong ReadUlong()
        {
            return ReadUlong(64);
        }

        /// <summary>
        /// Reads a value of <paramref name="bits"/> bits (0 to 64).
        /// </summary>
        public ulong ReadUlong(int bits)
        {
            // A seek on the base stream since the last byte was taken drops the leftover bits.
            if (bufferedBits > 0 && stream.CanSeek && stream.Position != bufferPosition)
                bufferedBits = 0;

            ulong value = 0;
            for (int i = 0; i < bits; i++)
            {
                if (bufferedBits == 0)
                {
                    int next = stream.ReadByte();
                    if (next < 0)
                        throw new EndOfStreamException();
                    buffer = next;
                    bufferedBits = 8;
                    if (stream.CanSeek)
                        bufferPosition = stream.Position;
                }

                int bit;
                if (bigEndian)
                {
                    bit = (buffer >> (bufferedBits - 1)) & 1;
                    value = (value << 1) | (uint)bit;
                }
                else
                {
                    bit = (buffer >> (8 - bufferedBits)) & 1;
                    value |= (ulong)bit << i;
                }
                bufferedBits--;
            }
            return value;
        }
    }
}
