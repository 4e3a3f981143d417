namespace Utilities
{
    /// <summary>
    /// The Internet checksum (RFC 1071) as used in IPv4 headers, and by ICMP, IGMP, UDP and MLD
    /// over whatever bytes they are packed into.
    /// </summary>
    public static class IPV4HeaderCheckSum
    {
        /// <summary>
        /// Sums the bytes as 16-bit big-endian words (an odd last byte is padded with a zero byte),
        /// folds the carries back in and returns the ones' complement of the sum. The bytes must be
        /// packed with the checksum field set to zero.
        /// </summary>
        public static ushort CalculateIpV4HeaderChecksum(byte[] bytes)
        {
            uint sum = 0;
            int i = 0;

            for (; i + 1 < bytes.Length; i += 2)
            {
                sum += (uint)((bytes[i] << 8) | bytes[i + 1]);
            }
            if (i < bytes.Length)
            {
                sum += (uint)(bytes[i] << 8);
            }

            while ((sum >> 16) != 0)
            {
                sum = (sum & 0xFFFF) + (sum >> 16);
            }

            return (ushort)~sum;
        }
    }
}
