/*
 * Wraps IPv4 and IPv6 addresses as packable message fields and converts them to and from bytes,
 * dotted-decimal or colon-hex strings, and the Utilities address types. The IPv4 type keeps one
 * 32-bit value with the first octet in the top byte, and the IPv6 type keeps eight 16-bit groups.
 * Both types compare by value, and their == operators treat two nulls as equal and otherwise defer
 * to Equals.
 */
using System;
using System.Linq;
using Utilities;

namespace VelvaLin
{
    [CommentAttribute("A 4-byte IPv4 address")]
    public class TkIpV4Addr : TkAutoConstruct
    {
        [CommentAttribute("The 4 byte IPv4 address bytes")]
        [AutoPacker.MessageField(AutoPacker.PackAttributes.EnableVbhUsage)]
        [DisplayInfo(DisplayModeInfo.DottedDecimal)]
        public UInt32 ip;

        /// <summary>
        /// Splits ip into octets, most significant first: 0xC0A80001 gives {0xC0, 0xA8, 0x00,
        /// 0x01}, which ToString prints as 192.168.0.1.
        /// </summary>
        public byte[] ToBytes()
        {
            byte[] bytes = new byte[4];
            bytes[0] = (byte)((ip >> 24) & 0xFF);
            bytes[1] = (byte)((ip >> 16) & 0xFF);
            bytes[2] = (byte)((ip >> 8) & 0xFF);
            bytes[3] = (byte)((ip >> 0) & 0xFF);
            return bytes;
        }

        public override string ToString()
        {
            byte[] b = this.ToBytes();
            return string.Format("{0}.{1}.{2}.{3}", b[0], b[1], b[2], b[3]);
        }

        /// <summary>
        /// Builds ip most significant byte first, shifting left 8 before OR-ing in each byte, so it
        /// is the inverse of ToBytes. bytes must hold at least 4 entries, and only the first 4 are
        /// read.
        /// </summary>
        public static TkIpV4Addr FromBytes(byte[] bytes)
        {
            TkIpV4Addr n = new TkIpV4Addr();
            n.ip = 0;
            for (int i = 0; i < 4; ++i)
            {
                n.ip <<= 8;
                n.ip |= bytes[i];
            }
            return n;
        }

        /// <summary>
        /// Requires exactly four dot-separated parts, each read with Byte.Parse. A part that is not
        /// numeric or lies outside 0 to 255 throws from Byte.Parse, not from the FormatException
        /// below.
        /// </summary>
        public static TkIpV4Addr Parse(string dottedDecimal)
        {
            string[] components = dottedDecimal.Split('.');
            if (components.Length == 4)
            {
                byte[] bytes = new byte[4];
                for (int i = 0; i < 4; ++i)
                {
                    bytes[i] = Byte.Parse(components[i]);
                }
                return TkIpV4Addr.FromBytes(bytes);
            }
            else
            {
                throw new FormatException("Input was not in proper dotted-decimal format!");
            }
        }


        public TkIpV4Addr()
        {
        }

        public TkIpV4Addr(Utilities.IpAddress ipIn)
        {
            ip = ipIn.Address;
        }

        public IpAddress ToUtilIpAddress()
        {
            return new IpAddress(ip);
        }

        public override bool Equals(object obj)
        {
            TkIpV4Addr asddr = obj as TkIpV4Addr;
            return !((asddr as TkIpV4Addr) == null) && (ip == asddr.ip);
        }

        public override int GetHashCode()
        {
            return ip.GetHashCode();
        }

        /// <summary>
        /// A null left operand equals only a null right operand; otherwise Equals decides, so a
        /// non-null a against a null b yields false.
        /// </summary>
        public static bool operator ==(TkIpV4Addr a, TkIpV4Addr b)
        {
            return
                Object.ReferenceEquals(a, null) ?
                Object.ReferenceEquals(b, null) :
                a.Equals(b);
        }

        public static bool operator !=(TkIpV4Addr a, TkIpV4Addr b)
        {
            return !(a == b);
        }
    }

    [CommentAttribute("A 16-byte IPv6 address")]
    public class TkIpV6Addr : TkAutoConstruct
    {
        [CommentAttribute("The 16 byte IPv6 address bytes")]
        [TkFixedLength(8)]
        [AutoPacker.MessageField(AutoPacker.PackAttributes.EnableVbhUsage)]
        [DisplayInfo(DisplayModeInfo.AsHex)]
        public readonly TkFixedList<UInt16> ip;

        public TkIpV6Addr()
        {
        }

        public TkIpV6Addr(Utilities.Ipv6Address ipIn)
        {
            this.ip.SetRange(ipIn.GetAsArray());
        }

        /// <summary>
        /// Prints every group as four uppercase hex digits joined by colons, with no zero
        /// compression, so a zero group appears as 0000.
        /// </summary>
        public override string ToString()
        {
            return String.Join(":", this.ip.ConvertAll(n => n.ToString("X4")).ToArray());
        }

        public static TkIpV6Addr Parse(string ipString)
        {
            return new TkIpV6Addr(Utilities.Ipv6Address.Parse(ipString));
        }

        /// <summary>
        /// Converts by formatting to the colon-hex string and parsing that string back with
        /// Ipv6Address.Parse.
        /// </summary>
        public Utilities.Ipv6Address ToUtilIpAddress()
        {
            return Utilities.Ipv6Address.Parse(this.ToString());
        }

        public override bool Equals(object obj)
        {
            TkIpV6Addr asddr = obj as TkIpV6Addr;
            return !((asddr as TkIpV6Addr) == null) && ip.EqualsExactly(asddr.ip);
        }

        public override int GetHashCode()
        {
            return ip.GetCombinedHashCode();
        }

        public static bool operator ==(TkIpV6Addr a, TkIpV6Addr b)
        {
            return
                Object.ReferenceEquals(a, null) ?
                Object.ReferenceEquals(b, null) :
                a.Equals(b);
        }

        public static bool operator !=(TkIpV6Addr a, TkIpV6Addr b)
        {
            return !(a == b);
        }
    }
}
