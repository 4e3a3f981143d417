/*
 * Expands a bit-stream LZ compressed stream into destStream and returns the number of bytes
 * written. Control bits come from GetBit, which pulls one source byte for every eight bits. Each
 * pass of the main loop copies literal bytes while the bit is 1, then decodes a back-reference
 * offset and length and copies from the bytes already produced. All output is held in memory and
 * written in one call only after the end marker, so an exception midway writes nothing.
 */
using System.Collections.Generic;
using System.IO;

namespace Ixnedex.Utils.Internal
{
    public static class Nrv2Decompress
    {
        private static byte ReadSourceByte(Stream src)
        {
            int value = src.ReadByte();
            if (value < 0)
            {
                throw new EndOfStreamException("Unexpected end of compressed data.");
            }

            return (byte)value;
        }

        /// <summary>
        /// bb holds the current byte shifted left with a 1 sentinel below it, and bits come out of
        /// bit 8, most significant first. Once the sentinel reaches bit 7 the low seven bits are
        /// zero and the next byte is loaded, so each byte yields eight bits; the starting bb of 0
        /// forces a load on the first call.
        /// </summary>
        private static uint GetBit(ref ushort bb, Stream src)
        {
            if ((bb & 0x7F) != 0)
            {
                bb = (ushort)(bb * 2);
            }
            else
            {
                bb = (ushort)(ReadSourceByte(src) * 2 + 1);
            }

            return (uint)((bb >> 8) & 1);
        }

        public static int Decompress(Stream src, Stream destStream)
        {
            ushort bb = 0;
            uint off;
            uint moff = 1;
            uint olen;
            uint mlen;
            uint mpos;
            uint bits = 1;
            List<byte> output = new List<byte>();

            for (; ; )
            {
                while (GetBit(ref bb, src) != 0)
                {
                    // literal
                    output.Add(ReadSourceByte(src));
                }

                off = 1;
                do
                {
                    off = ((off * 2) + GetBit(ref bb, src));
                }
                while (GetBit(ref bb, src) == 0);

                // A gamma value of 2 reuses the last offset, which starts at 1. Otherwise, for
                // example, gamma 3 with byte 0x10 gives 16, which is stored plus one as 17, and a
                // result of 0xFFFFFFFF ends the stream.
                if (off == 2)
                {
                    off = moff;
                }
                else
                {
                    off = (256 * (off - 3)) + ReadSourceByte(src);
                    if (off == 0xFFFFFFFF)
                    {
                        break;
                    }

                    moff = ++off;
                }

                olen = GetBit(ref bb, src);
                olen = (2 * olen) + GetBit(ref bb, src);
                if (olen == 0)
                {
                    olen++;

                    do
                    {
                        olen = ((2 * olen) + GetBit(ref bb, src));
                    }
                    while (GetBit(ref bb, src) == 0);

                    olen += 2;
                }

                if (off > 0xD00)
                {
                    // 3328
                    olen += 1;
                }

                if (off == 0 || off > (uint)output.Count)
                {
                    throw new InvalidDataException("Invalid back-reference offset in compressed data.");
                }

                // One byte is copied before the loop and the loop copies olen more, so a length
                // code of 2 moves 3 bytes; copying one byte at a time lets an offset shorter than
                // the length repeat a pattern.
                bits = 0;
                mpos = (uint)(output.Count - off);

                output.Add(output[(int)(mpos + bits++)]);

                // move forwards
                do
                {
                    output.Add(output[(int)(mpos + bits++)]);
                    mlen = olen - 1;
                }
                while ((olen = mlen) > 0);
            }

            var outputArray = output.ToArray();
            destStream.Write(outputArray, 0, outputArray.Length);
            return outputArray.Length;
        }
    }
}
