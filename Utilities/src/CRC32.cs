using System;
using System.IO;
using System.Security.Cryptography;

namespace Utilities
{
    /// <summary>
    /// Table-driven CRC-32 over a reflected polynomial: register starts at 0xFFFFFFFF and the
    /// result is inverted, as in IEEE 802.3 / zip. The hash bytes are the CRC most significant
    /// byte first, so reading them back with a big-endian reader gives ComputeHashAsInt.
    /// </summary>
    public class CRC32 : HashAlgorithm
    {
        /// <summary>
        /// The polynomial the project's loads and host frames use: the standard IEEE 802.3
        /// polynomial 0x04C11DB7 in its reflected form.
        /// </summary>
        public const uint MagicIxnedexCrcPoly = 0xEDB88320;

        private const uint Seed = 0xFFFFFFFF;

        private readonly uint[] table;
        private uint crc;

        /// <param name="polynomial">The reflected polynomial, e.g. MagicIxnedexCrcPoly.</param>
        public CRC32(uint polynomial)
        {
            HashSizeValue = 32;
            table = BuildTable(polynomial);
            Initialize();
        }

        private static uint[] BuildTable(uint polynomial)
        {
            uint[] t = new uint[256];
            for (uint i = 0; i < 256; i++)
            {
                uint entry = i;
                for (int bit = 0; bit < 8; bit++)
                    entry = (entry & 1) != 0 ? (entry >> 1) ^ polynomial : entry >> 1;
                t[i] = entry;
            }
            return t;
        }

        public override void Initialize()
        {
            crc = Seed;
        }

        protected override void HashCore(byte[] array, int ibStart, int cbSize)
        {
            uint c = crc;
            for (int i = ibStart; i < ibStart + cbSize; i++)
                c = (c >> 8) ^ table[(c ^ array[i]) & 0xFF];
            crc = c;
        }

        protected override byte[] HashFinal()
        {
            uint result = ~crc;
            // Ready for the next hash, whether or not the caller calls Initialize.
            crc = Seed;
            HashValue = new byte[] { (byte)(result >> 24), (byte)(result >> 16), (byte)(result >> 8), (byte)result };
            return HashValue;
        }

        /// <summary>
        /// CRC of the stream from its current position to its end.
        /// </summary>
        public uint ComputeHashAsInt(Stream inputStream)
        {
            return ToUInt(ComputeHash(inputStream));
        }

        public uint ComputeHashAsInt(byte[] buffer)
        {
            return ToUInt(ComputeHash(buffer));
        }

        public uint ComputeHashAsInt(byte[] buffer, int offset, int count)
        {
            return ToUInt(ComputeHash(buffer, offset, count));
        }

        private static uint ToUInt(byte[] hash)
        {
            return (uint)hash[0] << 24 | (uint)hash[1] << 16 | (uint)hash[2] << 8 | hash[3];
        }
    }
}
