/*
 * Holds a six-byte MAC address as a fixed byte list and converts it to and from text, 48-bit
 * integers and the MacAddress type. In every integer conversion byte 0 is the most significant, so
 * FromLong, ToLong and LongMac agree, and numeric order matches byte order. Equality, hashing and
 * ordering are computed from the six bytes. ToString emits colon-separated uppercase hex, which
 * Parse reads back.
 */
namespace VelvaLin
{
    using AutoPacker;
    using System;
    using Utilities;

    [Comment("A unique 6-byte MAC address")]
    public class TkMacAddr : TkAutoConstruct, IComparable<TkMacAddr>, IEquatable<TkMacAddr>
    {
        [TkFixedLength(6), DisplayInfo(DisplayModeInfo.AsHex), Comment("The 6 byte mac address bytes"), MessageField(PackAttributes.MaxStructLen)]
        public readonly TkFixedList<byte> u8;

        public static implicit operator TkMacAddr(MacAddress m)
        {
            return new TkMacAddr(m);
        }

        public static implicit operator TkMacAddr(string s)
        {
            return new TkMacAddr((MacAddress) s);
        }

        /// <summary>
        /// Rejects values outside 0 to 0xFFFFFFFFFFFF, then writes the value big-endian. For
        /// example, 0x0A0B0C0D0E0F gives u8[0]=0x0A through u8[5]=0x0F. Indexing assumes u8 already
        /// holds six entries.
        /// </summary>
        private void FromLong(long u)
        {
            if (u > 0xffffffffffffL)
            {
                throw new Exception("Can't construct/convert long to macaddress, long too big!");
            }
            if (u < 0L)
            {
                throw new Exception("Can't construct/convert long to macaddress, long is negative");
            }
            for (int i = 0; i < 6; i++)
            {
                this.u8[i] = (byte) ((u >> ((5 - i) * 8)) & 0xffL);
            }
        }

        public static implicit operator TkMacAddr(long u)
        {
            TkMacAddr addr = new TkMacAddr();
            addr.FromLong(u);
            return addr;
        }

        /// <summary>
        /// Compares the addresses as 48-bit numbers through ToLong, so 00:00:00:00:00:01 sorts
        /// before 01:00:00:00:00:00. A null other throws NullReferenceException.
        /// </summary>
        public int CompareTo(TkMacAddr other)
        {
            return this.ToLong().CompareTo(other.ToLong());
        }

        /// <summary>
        /// Colons, dashes and spaces are removed wherever they appear, so "0011:2233-4455" is
        /// accepted. Exactly len*2 characters must remain after that. Each pair is then read as one
        /// hex byte, and a non-hex pair makes byte.Parse throw FormatException.
        /// </summary>
        public static byte[] ParseByteArray(string s, int len)
        {
            s = s.Replace(":", "").Replace("-", "").Replace(" ", "");
            if (s.Length != (len * 2))
            {
                throw new Exception("Must have " + (len * 2) + " hex characters!\n");
            }
            byte[] buffer = new byte[len];
            for (int i = 0; i < buffer.Length; i++)
            {
                string str = s.Substring(0, 2);
                s = s.Substring(2);
                buffer[i] = byte.Parse(str, System.Globalization.NumberStyles.HexNumber);
            }
            return buffer;
        }

        /// <summary>
        /// Byte i is shifted left by (5-i)*8 bits, so 00:11:22:33:44:55 gives 0x001122334455. The
        /// result fits in 48 bits and is never negative.
        /// </summary>
        public long ToLong()
        {
            long num = 0L;
            for (int i = 5; i >= 0; i--)
            {
                num |= ((long) this.u8[i]) << ((5 - i) * 8);
            }
            return num;
        }

        public static TkMacAddr Parse(string s)
        {
            TkMacAddr addr = new TkMacAddr();
            addr.u8.SetRange(ParseByteArray(s, 6));
            return addr;
        }

        public override string ToString()
        {
            string str = "";
            // The flag suppresses the separator before the first byte, giving text such as
            // "00:1A:2B:3C:4D:5E".
            bool flag = true;
            foreach (byte num in this.u8)
            {
                if (flag)
                {
                    flag = false;
                }
                else
                {
                    str = str + ":";
                }
                str = str + num.ToString("X2");
            }
            return str;
        }

        /// <summary>
        /// Loops over a's count and indexes b with it, so both lists must have the same fixed
        /// length.
        /// </summary>
        private static bool ObjectFieldsEqual(TkMacAddr a, TkMacAddr b)
        {
            for (int i = 0; i < a.u8.Count; i++)
            {
                if (a.u8[i] != b.u8[i])
                {
                    return false;
                }
            }
            return true;
        }

        public override bool Equals(object obj)
        {
            TkMacAddr b = obj as TkMacAddr;
            if (b == null)
            {
                return false;
            }
            return ObjectFieldsEqual(this, b);
        }

        public bool Equals(TkMacAddr a, TkMacAddr b)
        {
            return (a == b);
        }

        public bool Equals(TkMacAddr b)
        {
            // The cast to object makes this a plain reference test instead of a call into the
            // overloaded == operator.
            if ((object) b == null)
            {
                return false;
            }
            return ObjectFieldsEqual(this, b);
        }

        /// <summary>
        /// Shifts left by five and XORs in each byte. Addresses with equal bytes therefore always
        /// get equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            int num = 0;
            foreach (byte num2 in this.u8)
            {
                num = (num << 5) ^ num2;
            }
            return num;
        }

        public static bool operator ==(TkMacAddr a, TkMacAddr b)
        {
            // The reference check comes first, so two nulls are equal. If exactly one side is
            // null, the result is false.
            if (object.ReferenceEquals(a, b))
            {
                return true;
            }
            if (((object) a == null) || ((object) b == null))
            {
                return false;
            }
            return ObjectFieldsEqual(a, b);
        }

        public static bool operator !=(TkMacAddr a, TkMacAddr b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Uses the same big-endian layout as ToLong and FromLong. The setter does no range check,
        /// so any bits above the low 48 are dropped.
        /// </summary>
        public long LongMac
        {
            get
            {
                long num = 0L;
                for (int i = 0; i < 6; i++)
                {
                    num = num << 8;
                    num |= this.u8[i];
                }
                return num;
            }
            set
            {
                for (int i = 0; i < 6; i++)
                {
                    this.u8[i] = (byte) ((value >> (8 * (5 - i))) & 0xffL);
                }
            }
        }

        public TkMacAddr()
        {
        }

        public TkMacAddr(MacAddress inMac) : this()
        {
            this.u8.SetRange(inMac.addressBytes);
        }

        /// <summary>
        /// Requires exactly six bytes. A null array or any other length throws ArgumentException.
        /// </summary>
        public TkMacAddr(byte[] inBytes)
        {
            if ((inBytes == null) || (inBytes.Length != 6))
            {
                throw new ArgumentException("inBytes");
            }
            this.u8.SetRange(inBytes);
        }

        /// <summary>
        /// Builds the MacAddress from the 48-bit value produced by LongMac.
        /// </summary>
        public MacAddress ToUtilMacAddress()
        {
            return new MacAddress(this.LongMac);
        }
    }
}
