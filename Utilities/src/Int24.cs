using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;

namespace Utilities
{
    /// <summary>
    /// Signed 24-bit number (-8388608 to 8388607), two's complement. Stored as 3 bytes, so
    /// Marshal.SizeOf gives 3, and packed as 3 bytes, most significant first.
    /// </summary>
    [Serializable]
    [FixedByteLength(3)]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Int24 : IPackable, ICloneable, IHasByteLength, IComparable, IComparable<Int24>, IEquatable<Int24>, IConvertible, IFormattable
    {
        public const int MaxValue = 0x7FFFFF;
        public const int MinValue = -0x800000;

        private byte high;
        private byte middle;
        private byte low;

        /// <summary>
        /// Throws OverflowException when the value does not fit in 24 bits.
        /// </summary>
        public Int24(int value)
        {
            if (value > MaxValue || value < MinValue)
                throw new OverflowException("Value " + value + " does not fit in 24 bits");
            high = (byte)(value >> 16);
            middle = (byte)(value >> 8);
            low = (byte)value;
        }

        public int Value
        {
            // Shifting the top byte into bits 31-24 and back sign-extends it.
            get { return ((high << 24) | (middle << 16) | (low << 8)) >> 8; }
        }

        public static explicit operator Int24(int value)
        {
            return new Int24(value);
        }

        public static explicit operator int(Int24 value)
        {
            return value.Value;
        }

        /// <summary>
        /// Reads an Int24 (3 bytes, most significant first).
        /// </summary>
        public static Int24 StaticUnpack(BinaryReader b)
        {
            Int24 value = new Int24();
            value.Unpack(b);
            return value;
        }

        /// <summary>
        /// Parses decimal text -8388608 to 8388607.
        /// </summary>
        public static Int24 Parse(string s)
        {
            return new Int24(int.Parse(s, NumberStyles.Integer, CultureInfo.InvariantCulture));
        }

        public void Pack(BinaryWriter b)
        {
            b.Write(high);
            b.Write(middle);
            b.Write(low);
        }

        public void Unpack(BinaryReader b)
        {
            byte[] bytes = b.ReadBytes(3);
            if (bytes.Length != 3)
                throw new EndOfStreamException("An Int24 needs 3 bytes");
            high = bytes[0];
            middle = bytes[1];
            low = bytes[2];
        }

        public Int24 Clone()
        {
            return this;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Always 3.
        /// </summary>
        public int GetByteLength()
        {
            return 3;
        }

        public static bool operator ==(Int24 a, Int24 b)
        {
            return a.Value == b.Value;
        }

        public static bool operator !=(Int24 a, Int24 b)
        {
            return a.Value != b.Value;
        }

        public bool Equals(Int24 other)
        {
            return Value == other.Value;
        }

        public override bool Equals(object obj)
        {
            return obj is Int24 && Equals((Int24)obj);
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public int CompareTo(Int24 other)
        {
            return Value.CompareTo(other.Value);
        }

        public int CompareTo(object obj)
        {
            if (obj == null)
                return 1;
            if (!(obj is Int24))
                throw new ArgumentException("Object must be an Int24");
            return CompareTo((Int24)obj);
        }

        /// <summary>
        /// Decimal text.
        /// </summary>
        public override string ToString()
        {
            return Value.ToString(CultureInfo.InvariantCulture);
        }

        public string ToString(string format)
        {
            return Value.ToString(format, CultureInfo.InvariantCulture);
        }

        public string ToString(string format, IFormatProvider provider)
        {
            return Value.ToString(format, provider);
        }

        #region IConvertible Members

        TypeCode IConvertible.GetTypeCode() { return TypeCode.Object; }
        bool IConvertible.ToBoolean(IFormatProvider provider) { return Value != 0; }
        byte IConvertible.ToByte(IFormatProvider provider) { return Convert.ToByte(Value); }
        char IConvertible.ToChar(IFormatProvider provider) { return Convert.ToChar(Value); }
        DateTime IConvertible.ToDateTime(IFormatProvider provider) { throw new InvalidCastException(); }
        decimal IConvertible.ToDecimal(IFormatProvider provider) { return Value; }
        double IConvertible.ToDouble(IFormatProvider provider) { return Value; }
        short IConvertible.ToInt16(IFormatProvider provider) { return Convert.ToInt16(Value); }
        int IConvertible.ToInt32(IFormatProvider provider) { return Value; }
        long IConvertible.ToInt64(IFormatProvider provider) { return Value; }
        sbyte IConvertible.ToSByte(IFormatProvider provider) { return Convert.ToSByte(Value); }
        float IConvertible.ToSingle(IFormatProvider provider) { return Value; }
        string IConvertible.ToString(IFormatProvider provider) { return Value.ToString(provider); }
        ushort IConvertible.ToUInt16(IFormatProvider provider) { return Convert.ToUInt16(Value); }
        uint IConvertible.ToUInt32(IFormatProvider provider) { return Convert.ToUInt32(Value); }
        ulong IConvertible.ToUInt64(IFormatProvider provider) { return Convert.ToUInt64(Value); }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(Int24))
                return this;
            if (conversionType == typeof(UInt24))
                return new UInt24(Value);
            return Convert.ChangeType(Value, conversionType, provider);
        }

        #endregion
    }
}
