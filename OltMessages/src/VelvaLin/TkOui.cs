/*
 * Holds a three-byte IEEE OUI and converts it to and from the Oui type. Equality is byte-wise,
 * following the same pattern as TkMacAddr. ToString writes the bytes as six uppercase hex digits
 * with no separators, e.g. "001A2B".
 */
namespace VelvaLin
{
    using AutoPacker;
    using Utilities;

    [Comment("3 byte IEEE OUI")]
    public class TkOui : TkAutoConstruct
    {
        [DisplayInfo(DisplayModeInfo.AsHex), Comment("The 3 byte mac address bytes"), MessageField(PackAttributes.MaxStructLen), TkFixedLength(3)]
        public readonly TkFixedList<byte> u8;

        public override string ToString()
        {
            string str = "";
            foreach (byte num in this.u8)
            {
                str = str + num.ToString("X2");
            }
            return str;
        }

        /// <summary>
        /// Loops over a's count and indexes b with it, relying on both lists having the fixed
        /// three-byte length.
        /// </summary>
        private static bool ObjectFieldsEqual(TkOui a, TkOui b)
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
            TkOui b = obj as TkOui;
            if (b == null)
            {
                return false;
            }
            return ObjectFieldsEqual(this, b);
        }

        public bool Equals(TkOui b)
        {
            if ((object) b == null)
            {
                return false;
            }
            return ObjectFieldsEqual(this, b);
        }

        /// <summary>
        /// Packs the bytes little-endian into 24 bits, so 00 1A 2B gives 0x2B1A00. Because all
        /// three bytes fit, distinct OUIs never share a hash.
        /// </summary>
        public override int GetHashCode()
        {
            return ((this.u8[0] | (this.u8[1] << 8)) | (this.u8[2] << 0x10));
        }

        /// <summary>
        /// Identical references, including two nulls, are equal. If exactly one side is null, the
        /// result is false.
        /// </summary>
        public static bool operator ==(TkOui a, TkOui b)
        {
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

        public static bool operator !=(TkOui a, TkOui b)
        {
            return !(a == b);
        }

        public TkOui()
        {
        }

        public TkOui(Oui inOui) : this()
        {
            this.u8.SetRange(inOui.ouiBytes);
        }

        /// <summary>
        /// Builds a new Oui from the current three bytes.
        /// </summary>
        public Oui ToUtilOui()
        {
            return new Oui { ouiBytes = this.u8.ToArray() };
        }
    }
}
