using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;

namespace Utilities
{
    /// <summary>
    /// Unsigned 24-bit number (0 to 16777215). Stored as 3 bytes, so Marshal.SizeOf gives 3, and
    /// packed as 3 bytes, most significant first.
    /// </summary>
    [Serializable]
    [FixedByteLength(3)]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct UInt24 : IPackable, ICloneable, IHasByteLength, IComparable, IComparable<UInt24>, IEquatable<UInt24>, IConvertible, IFormattable
    {
        public const uint MaxValue = 0xFFFFFF;
        public const uint MinValue = 0;

        private byte high;
        private byte middle;
        private byte low;

        /// <summary>
        /// Throws OverflowException when the value does not fit in 24 bits.
        /// </summary>
        public UInt24(uint value)
        {
            if (value > MaxValue)
                throw new OverflowException("Value " + value + " does not fit in 24 bits");
            high = (byte)(value >> 16);
            middle = (byte)(value >> 8);
            low = (byte)value;
        }

        /// <summary>
        /// Throws OverflowException when the value is negative or does not fit in 24 bits.
        /// </summary>
        public UInt24(int value)
            : this(value < 0 ? throw new OverflowException("Value " + value + " is negative") : (uint)value)
        {
        }

        public uint Value
        {
            get { return (uint)high << 16 | (uint)middle << 8 | low; }
        }

        public static explicit operator UInt24(uint value)
        {
            return new UInt24(value);
        }

        public static explicit operator UInt24(int value)
        {
            return new UInt24(value);
        }

        public static explicit operator uint(UInt24 value)
        {
            return value.Value;
        }

        /// <summary>
        /// Reads a UInt24 (3 bytes, most significant first).
        /// </summary>
        public static UInt24 StaticUnpack(BinaryReader b)
        {
            UInt24 value = new UInt24();
            value.Unpack(b);
            return value;
        }

        /// <summary>
        /// Parses decimal text 0 to 16777215.
        /// </summary>
        public static UInt24 Parse(string s)
        {
            return new UInt24(uint.Parse(s, NumberStyles.Integer, CultureInfo.InvariantCulture));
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
                throw new EndOfStreamException("A UInt24 needs 3 bytes");
            high = bytes[0];
            middle = bytes[1];
            low = bytes[2];
        }

        public UInt24 Clone()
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

        public static bool operator ==(UInt24 a, UInt24 b)
        {
            return a.Value == b.Value;
        }

        public static bool operator !=(UInt24 a, UInt24 b)
        {
            return a.Value != b.Value;
        }

        public bool Equals(UInt24 other)
        {
            return Value == other.Value;
        }

        public override bool Equals(object obj)
        {
            return obj is UInt24 && Equals((UInt24)obj);
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public int CompareTo(UInt24 other)
        {
            return Value.CompareTo(other.Value);
        }

        public int CompareTo(object obj)
        {
            if (obj == null)
                return 1;
            if (!(obj is UInt24))
                throw new ArgumentException("Object must be a UInt24");
            return CompareTo((UInt24)obj);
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
        int IConvertible.ToInt32(IFormatProvider provider) { return (int)Value; }
        long IConvertible.ToInt64(IFormatProvider provider) { return Value; }
        sbyte IConvertible.ToSByte(IFormatProvider provider) { return Convert.ToSByte(Value); }
        float IConvertible.ToSingle(IFormatProvider provider) { return Value; }
        string IConvertible.ToString(IFormatProvider provider) { return Value.ToString(provider); }
        ushort IConvertible.ToUInt16(IFormatProvider provider) { return Convert.ToUInt16(Value); }
        uint IConvertible.ToUInt32(IFormatProvider provider) { return Value; }
        ulong IConvertible.ToUInt64(IFormatProvider provider) { return Value; }

        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(UInt24))
                return this;
            if (conversionType == typeof(Int24))
                return new Int24(checked((int)Value));
            return Convert.ChangeType(Value, conversionType, provider);
        }

        #endregion
    }
}
