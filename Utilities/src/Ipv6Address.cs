using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Utilities
{
    /// <summary>
    /// Wrapper class for an IPv6 address, held as two 64-bit halves: groups 0x2001, 0x0DB8,
    /// 0x0000, 0x0001 give HighOrderData 0x20010DB800000001. It packs as 16 bytes in network order.
    /// </summary>
    [Serializable]
    [FixedByteLength(16)]
    public class Ipv6Address : IComparable, ICloneable, IPackable, IComparable<Ipv6Address>, IEquatable<Ipv6Address>, IHasByteLength
    {
        /// <summary>
        /// Gets the Ipv6Address factory.
        /// </summary>
        public static Ipv6AddressFactory Factory { get { return factory; } }
        private static Ipv6AddressFactory factory = new Ipv6AddressFactory();

        /// <summary>
        /// Creates the unspecified address "::".
        /// </summary>
        public Ipv6Address()
        {
        }

        public Ipv6Address(ulong highOrderData, ulong lowOrderData)
        {
            HighOrderData = highOrderData;
            LowOrderData = lowOrderData;
        }

        /// <summary>
        /// Creates the address from colon text, full ("2001:0DB8:0000:0000:0000:0000:0000:0001")
        /// or compressed ("ff02::2").
        /// </summary>
        public Ipv6Address(string text)
        {
            ushort[] groups = ParseGroups(text);
            SetFromGroups(groups);
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        public Ipv6Address(Ipv6Address other)
            : this(other.HighOrderData, other.LowOrderData)
        {
        }

        /// <summary>
        /// Reads the 16 address bytes, network order, from the reader.
        /// </summary>
        public Ipv6Address(BinaryReader b)
        {
            Unpack(b);
        }

        /// <summary>
        /// The upper 64 bits (groups 0-3).
        /// </summary>
        public ulong HighOrderData { get; set; }

        /// <summary>
        /// The lower 64 bits (groups 4-7).
        /// </summary>
        public ulong LowOrderData { get; set; }

        /// <summary>
        /// Default Ipv6Address: "::".
        /// </summary>
        public static Ipv6Address Default { get { return new Ipv6Address(); } }

        /// <summary>
        /// Default destination for a new user multicast group: ff0e::1 (global scope).
        /// </summary>
        public static Ipv6Address DefaultUserMulticast { get { return new Ipv6Address(0xFF0E000000000000UL, 1UL); } }

        /// <summary>
        /// Default source address for multicast sources: fe80::1 (link-local).
        /// </summary>
        public static Ipv6Address DefaultSourceAddress { get { return new Ipv6Address(0xFE80000000000000UL, 1UL); } }

        /// <summary>
        /// Parses colon text (see the string constructor); anything else throws FormatException.
        /// </summary>
        public static Ipv6Address Parse(string s)
        {
            return new Ipv6Address(s);
        }

        /// <summary>
        /// The 8 16-bit groups, most significant first.
        /// </summary>
        public ushort[] GetAsArray()
        {
            ushort[] groups = new ushort[8];
            for (int i = 0; i < 4; i++)
            {
                groups[i] = (ushort)(HighOrderData >> (48 - 16 * i));
                groups[i + 4] = (ushort)(LowOrderData >> (48 - 16 * i));
            }
            return groups;
        }

        /// <summary>
        /// The 16 address bytes in network order.
        /// </summary>
        public byte[] ToArray()
        {
            byte[] bytes = new byte[16];
            for (int i = 0; i < 8; i++)
            {
                bytes[i] = (byte)(HighOrderData >> (56 - 8 * i));
                bytes[i + 8] = (byte)(LowOrderData >> (56 - 8 * i));
            }
            return bytes;
        }

        private void SetFromGroups(ushort[] groups)
        {
            ulong high = 0, low = 0;
            for (int i = 0; i < 4; i++)
            {
                high = (high << 16) | groups[i];
                low = (low << 16) | groups[i + 4];
            }
            HighOrderData = high;
            LowOrderData = low;
        }

        private static ushort[] ParseGroups(string text)
        {
            if (text == null)
                throw new ArgumentNullException("text");
            string s = text.Trim();
            string[] head, tail;
            int dc = s.IndexOf("::", StringComparison.Ordinal);
            if (dc >= 0)
            {
                if (s.IndexOf("::", dc + 1, StringComparison.Ordinal) >= 0)
                    throw new FormatException("Not an IPv6 address: " + text);
                string left = s.Substring(0, dc), right = s.Substring(dc + 2);
                head = left.Length == 0 ? new string[0] : left.Split(':');
                tail = right.Length == 0 ? new string[0] : right.Split(':');
                // "::" stands for at least one zero group.
                if (head.Length + tail.Length > 7)
                    throw new FormatException("Not an IPv6 address: " + text);
            }
            else
            {
                head = s.Split(':');
                tail = new string[0];
                if (head.Length != 8)
                    throw new FormatException("Not an IPv6 address: " + text);
            }

            ushort[] groups = new ushort[8];
            for (int i = 0; i < head.Length; i++)
                groups[i] = ParseGroup(head[i], text);
            for (int i = 0; i < tail.Length; i++)
                groups[8 - tail.Length + i] = ParseGroup(tail[i], text);
            return groups;
        }

        private static ushort ParseGroup(string group, string text)
        {
            ushort value;
            if (group.Length == 0 || group.Length > 4 ||
                !ushort.TryParse(group, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out value))
                throw new FormatException("Not an IPv6 address: " + text);
            return value;
        }

        /// <summary>
        /// Lower-case colon text with the longest run of two or more zero groups written as "::"
        /// (RFC 5952), e.g. "2001:db8::1".
        /// </summary>
        public override string ToString()
        {
            ushort[] groups = GetAsArray();
            int bestStart = -1, bestLength = 0;
            for (int i = 0; i < 8; i++)
            {
                if (groups[i] != 0)
                    continue;
                int j = i;
                while (j < 8 && groups[j] == 0)
                    j++;
                if (j - i > bestLength)
                {
                    bestStart = i;
                    bestLength = j - i;
                }
                i = j;
            }
            if (bestLength < 2)
                bestStart = -1;

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < 8; i++)
            {
                if (i == bestStart)
                {
                    sb.Append("::");
                    i += bestLength - 1;
                    continue;
                }
                if (sb.Length > 0 && sb[sb.Length - 1] != ':')
                    sb.Append(':');
                sb.Append(groups[i].ToString("x", CultureInfo.InvariantCulture));
            }
            return sb.ToString();
        }

        #region IPackable Members

        /// <summary>
        /// Writes the 16 bytes in network order whatever the writer's byte order.
        /// </summary>
        public void Pack(BinaryWriter b)
        {
            b.Write(ToArray());
        }

        public void Unpack(BinaryReader b)
        {
            byte[] bytes = b.ReadBytes(16);
            if (bytes.Length != 16)
                throw new EndOfStreamException("An IPv6 address needs 16 bytes");
            ulong high = 0, low = 0;
            for (int i = 0; i < 8; i++)
            {
                high = (high << 8) | bytes[i];
                low = (low << 8) | bytes[i + 8];
            }
            HighOrderData = high;
            LowOrderData = low;
        }

        #endregion

        #region Equality and ordering

        public static bool operator ==(Ipv6Address a, Ipv6Address b)
        {
            object ax = a, bx = b;
            if (ax == null && bx == null) return true;
            if (ax == null || bx == null) return false;
            return a.Equals(b);
        }

        public static bool operator !=(Ipv6Address a, Ipv6Address b)
        {
            return !(a == b);
        }

        public bool Equals(Ipv6Address other)
        {
            return (object)other != null && HighOrderData == other.HighOrderData && LowOrderData == other.LowOrderData;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as Ipv6Address);
        }

        public override int GetHashCode()
        {
            return HighOrderData.GetHashCode() ^ LowOrderData.GetHashCode();
        }

        public int CompareTo(Ipv6Address other)
        {
            if ((object)other == null)
                return 1;
            int c = HighOrderData.CompareTo(other.HighOrderData);
            return c != 0 ? c : LowOrderData.CompareTo(other.LowOrderData);
        }

        public int CompareTo(object obj)
        {
            return CompareTo(obj as Ipv6Address);
        }

        #endregion

        #region ICloneable Members

        public Ipv6Address Clone()
        {
            return new Ipv6Address(this);
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Always 16.
        /// </summary>
        public int GetByteLength()
        {
            return 16;
        }
    }

    /// <summary>
    /// Well-known IPv6 addresses; each property returns a new instance.
    /// </summary>
    public class Ipv6AddressFactory
    {
        /// <summary>"::"</summary>
        public Ipv6Address Unspecified { get { return new Ipv6Address(); } }

        /// <summary>ff02::1, the link-local all-nodes group.</summary>
        public Ipv6Address AllHosts { get { return new Ipv6Address(0xFF02000000000000UL, 1UL); } }

        /// <summary>ff02::2, the link-local all-routers group.</summary>
        public Ipv6Address AllRouters { get { return new Ipv6Address(0xFF02000000000000UL, 2UL); } }

        /// <summary>ff02::16, the all MLDv2-capable routers group that MLD reports go to.</summary>
        public Ipv6Address Mld { get { return new Ipv6Address(0xFF02000000000000UL, 0x16UL); } }
    }
}
