using System;
using System.ComponentModel; // For use with the TypeConverter attribute
using System.IO;
using System.Xml;

namespace Utilities
{
    /// <summary>
    /// Wrapper class for a MAC address.
    /// This saves the pain to converting between MAC strings and MAC bytes and other formats. It uses XML for persistence.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(MacAddressConverter))]
    [FixedByteLength(6)]
    public class MacAddress : IComparable, ICloneable, ICanWriteToXml, IPackable, IComparable<MacAddress>, IEquatable<MacAddress>, IHasByteLength
    {
        /// <summary>
        /// Number of bytes in a MAC address.
        /// </summary>
        public const int OctetCount = 6;

        /// <summary>
        /// Gets the MacAddress factory.
        /// </summary>
        public static MacAddressFactory Factory { get { return factory; } }
        private static MacAddressFactory factory = new MacAddressFactory(); 

        /// <summary>
        /// This initializer runs before every constructor body. The BinaryReader, long, copy,
        /// string and byte[] constructors all write into this array without allocating one.
        /// </summary>
        private Byte[] privateAddressBytes = new byte[6];

        /// <summary>
        /// Create an empty mac address
        /// </summary>
        public MacAddress()
        {
            addressBytes = new byte[6];
        }

        /// <summary>
        /// Unpacks self from binary. (deserialize)
        /// </summary>
        /// <param name="br">binary stream</param>
        public void Unpack(BinaryReader br)
        {
            // ReadBytes returns fewer than 6 bytes at end of stream. The setter then throws
            // ArgumentOutOfRangeException and the previous bytes are kept.
            addressBytes = br.ReadBytes(6);
        }

        /// <summary>
        /// Parses the specified string and constructs a MacAddress
        /// <param name="s">
        /// An input string with hex characters in the form XXXXXXXXXXXX 
        /// or XXXX-XXXX-XXXX. white space is removed. No error checking
        /// is done on the input string.
        /// </param>
        /// <returns><see cref="MacAddress"/></returns>
        /// </summary>
        public static MacAddress Parse(string s)
        {
            return new MacAddress(s);
        }

        /// <summary>
        /// Default MacAddress: "0000-0000-0000".
        /// </summary>
        public static MacAddress Default { get { return new MacAddress("0000-0000-0000"); } }

        /// <summary>
        /// Gets the broadcast mac address for MTS.
        /// </summary>
        public static MacAddress Broadcast { get { return new MacAddress("FFFF-FFFF-FFFF"); } }

        /// <summary>
        /// The address bytes.
        /// </summary>
        public Byte[] addressBytes
        {
            // Returns the internal array itself, not a copy. Writing into it changes this address,
            // including its hash code.
            get { return privateAddressBytes; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                if (value.Length != 6)
                    throw new ArgumentOutOfRangeException("MAC Addresses must be 6 bytes");
                // Keeps the caller's array by reference.
                privateAddressBytes = value;
            }
        }

        /// <summary>
        /// Constructs the mac address form a binary stream
        /// </summary>
        /// <param name="b">Binary reader to pull the bytes from.</param>
        public MacAddress(BinaryReader b)
        {
            for (int i = 0; i < addressBytes.Length; i++)
            {
                // Reads exactly 6 bytes. If the stream ends first, ReadByte throws
                // EndOfStreamException.
                addressBytes[i] = b.ReadByte();
            }
        }

        /// <summary>
        /// Packs the mac address into a binary stream.
        /// </summary>
        /// <param name="b">The place to pack the mac address into.</param>
        public void Pack(BinaryWriter b)
        {
            // Writes the most significant byte first, the same order the BinaryReader constructor
            // and Unpack read.
            for (int i = 0; i < addressBytes.Length; i++)
            {
                b.Write(addressBytes[i]);
            }
        }

        //constructs a mac address from a long.
        public MacAddress(long u)
        {
            FromLong(u);
        }

        /// <summary>
        /// Writes into the existing array, so anyone holding the array from addressBytes sees the
        /// new value. Both range checks run before any byte is written, so a throw leaves the
        /// address unchanged.
        /// </summary>
        private void FromLong(long u)
        {
            // 6 (bytes) * 8 =48, so the highest number we can have is
            // 2^48 - 1 = 281474976710655.

            if (u > 281474976710655)
                throw new Exception("Can't construct/convert long to macaddress, long too big!");
            if (u < 0)
                throw new Exception("Can't construct/convert long to macaddress, long is negative");

            for (int i = 0; i < 6; i++)
            {
                // convert the bytes one at a time, big-endian.
                // so start with (5-0)*8=40
                //then (5-1)*8=32, then (5-2)*8=24 ...

                addressBytes[i] = (byte)((u >> (5 - i) * 8) & 255);
            }
        }

        /// <summary>
        /// Returns a 64-bit representation of this MacAddress.
        /// </summary>
        /// <returns>64-bit integer representation of the address.</returns>
        public long ToLong()
        {
            long retVal = 0;
            for (int i = 5; i >= 0; i--)
            {
                // The cast to long must come before the shift. A byte shifted by 40 is promoted
                // only to int, whose shift count is masked to 5 bits, so it would shift by 8
                // instead. The multiplication binds tighter than <<.
                retVal += (long)addressBytes[i] << (5 - i) * 8;
            }
            return retVal;
        }

        /// <summary>
        /// ADDS a byte and a mac address together, and returns the new mac address.
        /// </summary>
        /// <param name="x">The MacAddress</param>
        /// <param name="y">The number to add to the MacAddress</param>
        /// <returns>the incremented MacAddress</returns>
        public static MacAddress operator +(MacAddress x, byte y)
        {
             // Only an overflow of long throws OverflowException. A sum above 2^48 - 1, or below
             // zero from a negative operand, throws from FromLong. The operand x is left
             // unchanged.
             return new MacAddress(checked(x.ToLong() + y));
        }
        
        /// <summary>
        /// ADDS an int and a mac address together, and returns the new mac address.
        /// </summary>
        /// <param name="x">The MacAddress</param>
        /// <param name="y">The number to add to the MacAddress</param>
        /// <returns>the incremented MacAddress</returns>
        public static MacAddress operator +(MacAddress x, int y)
        {
            return new MacAddress(checked(x.ToLong() + y));
        }

        /// <summary>
        /// ADDS a long and a mac address together, and returns the new mac address.
        /// </summary>
        /// <param name="x">The MacAddress</param>
        /// <param name="y">The number to add to the MacAddress</param>
        /// <returns>the incremented MacAddress</returns>
        public static MacAddress operator +(MacAddress x, long y)
        {
            return new MacAddress(checked(x.ToLong() + y));
        }

        /// <summary>
        /// ADDS a ushort to the mac address - this is used for CLV stuff
        /// </summary>
        /// <param name="incr">the increment</param>
        public void IncrementAddress(ushort incr)
        {
            // Mutates this instance. A ushort cannot overflow long, since ToLong is at most 2^48 -
            // 1. Going past FFFFFFFFFFFF throws and leaves the bytes as they were.
            FromLong(ToLong() + incr);
        }

        /// <summary>
        /// Copy constructor for a MacAddress.
        /// </summary>
        /// <param name="m">The MacAddress to copy.</param>
        public MacAddress(MacAddress m)
        {
            for (int i = 0; i < addressBytes.Length; i++)
                addressBytes[i] = m.addressBytes[i];
        }

        //              IMPLICIT TYPECAST AREA

        /// <summary>
        /// Implicit cast from string to MacAddress.
        /// </summary>
        /// <param name="s">A string in XXXX-XXXX-XXXX.
        /// </param>
        /// <returns>A macaddress. If the string is of incorrect size, throws an exception.
        /// </returns>
        static public implicit operator MacAddress(string s)
        {
            return new MacAddress(s);
        }

        /// <summary>
        /// Implicit cast from ulong to MacAddress.
        /// </summary>
        /// <param name="u">The MacAddress as a ulong.
        /// </param>
        static public implicit operator MacAddress(ulong u)
        {
            // Default builds a new instance on each call, so mutating m affects no other address.
            MacAddress m = Default;
            // A ulong above long.MaxValue throws OverflowException here. Values from 2^48 up to
            // long.MaxValue throw in FromLong instead.
            m.FromLong(checked((long)u));
            return m;
        }

        /// <summary>
        /// Implicit cast from long to MacAddress.
        /// </summary>
        /// <param name="u">the MacAddress.
        /// </param>
        /// <returns>A macaddress. If the value is out of range, throws an exception.
        /// </returns>
        static public implicit operator MacAddress(long u)
        {
            MacAddress m = Default;
            m.FromLong(u);
            return m;
        }

        /// <summary>
        /// Constructs the mac address from a string. White space is removed.  No error checking
        /// is done on the input string.
        /// </summary>
        /// <param name="macAddressString">
        /// A string in the form XXXXXXXXXXXX or XXXX-XXXX-XXXX.
        /// </param>
        public MacAddress(string macAddressString)
        {
            ConstructFromString(macAddressString);
        }

        /// <summary>
        /// Constructs a macaddress from a string representation (see the other constructor)
        /// and incrementing the result by an unsigned short.
        /// </summary>
        /// <param name="macAddressString">A valid string as defined in the other constructor
        /// </param>
        /// <param name="incCount">An unsigned short to increment the macaddress by.</param>
        public MacAddress(string macAddressString, UInt16 incCount)
        {
            ConstructFromString(macAddressString);
            // "FFFF-FFFF-FFFF" with any nonzero incCount throws.
            FromLong(ToLong() + incCount);
        }
        
        /// <summary>
        /// Constructs the mac address from a string.
        /// </summary>
        void ConstructFromString(string macAddressString)
        {
            // A null string throws NullReferenceException here.
            macAddressString = macAddressString.Replace("-", "");
            macAddressString = macAddressString.Replace(":", "");
            // Replace removes every occurrence, not only a prefix. The length check runs only
            // after all separators are stripped.
            macAddressString = macAddressString.Replace("0x", "").Replace("0X", "");
            if (macAddressString.Length != 12)
                throw new System.Exception("Mac address string should have length 12 -- string: " + macAddressString);
            for (int i = 0; i < addressBytes.Length; i++)
            {
                addressBytes[i] = 0;
                // The high nibble comes first. For "A5", 0x0A << 4 gives 0xA0, and | 0x05 gives
                // 0xA5. A non-hex character makes Byte.Parse throw FormatException.
                addressBytes[i] = CharToHex(macAddressString[2 * i]);
                addressBytes[i] <<= 4;
                addressBytes[i] |= CharToHex(macAddressString[2 * i + 1]);
            }
        }
        
        byte CharToHex(char c)
        {
            return Byte.Parse(c.ToString(), System.Globalization.NumberStyles.HexNumber);
        }
        
        /// <summary>
        /// Constructs a mac address from a byte array.
        /// </summary>
        public MacAddress(byte[] bytes)
        {
            // A null array throws NullReferenceException. The bytes are copied, so later changes
            // to the caller's array do not affect this address.
            if (bytes.Length != 6)
            {
                throw new Exception("parameter needs to have length 6");
            }
            for (int i = 0; i < addressBytes.Length; i++)
            {
                addressBytes[i] = bytes[i];
            }
        }

        /// <summary>
        /// Returns the string form of this object.
        /// </summary>
        /// <returns>A string of mac the format XXXXXXXXXXXX.</returns>
        public override string ToString()
        {
            // FromXml feeds this text back through the string constructor. After separators are
            // stripped, it must reduce to exactly 12 hex digits.
            return util.WriteBytes(addressBytes).Replace(" ", "");
        }

        /// <summary>
        /// Compares two objects for equality.
        /// </summary>
        /// 
        public static bool operator ==(MacAddress a, MacAddress b)
        {
            // Casting to object makes the null tests compare references; testing a == null
            // directly would re-enter this operator and recurse without end.
            object ax = a as object;
            object bx = b as object;

            //if they're both nulls, they're equal.
            if (ax == null && bx == null) return true;

            //if one of them is null, they're not equal.
            if (ax == null || bx == null) return false;

            //otherwise actually have .NET do the check.
            return a.Equals(b);

        }

        /// <summary>
        /// Compares two objects for non-equality.
        /// </summary>
        public static bool operator !=(MacAddress a, MacAddress b)
        {
            return !(a==b);
        }

        /// <summary>
        /// Returns the hash code of this object.
        /// </summary>
        /// <returns>The hash code equal to ToLong().GetHashCode()</returns>
        public override int GetHashCode()
        {
            //this conveniently covers us in case macaddress ever changes its internal representation.
            return this.ToLong().GetHashCode();
        }

        /// <summary>
        /// Clones the mac address.
        /// </summary>
        /// <returns>A mac address, which is a deep copy.
        /// </returns>
        public MacAddress Clone()
        {
            return new MacAddress(this);
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Converts a xmltextreader into a MacAddress
        /// </summary>
        /// <param name="txt">The xml text reader to read from - this must point to a valid MacAddress element.
        /// </param>
        /// <returns>The MacAddress in the xml element.</returns>
        /// <exception cref="Exception" />
        public static MacAddress FromXml(XmlTextReader txt)
        {
            // The reader must already be positioned on the element, because Name reflects the
            // current node.
            if (txt.Name != "MacAddress")
            {
                throw new Exception("Unable to read mac address, presented with wrong tag");
            }
            //returns a mac address fromt he 'value' key
            return new MacAddress(txt.GetAttribute("value"));
        }

        /// <summary>
        /// Write the xml form of this MacAddress to a text writer.
        /// The MacAddress will be in the form:
        /// <MacAddress value="XXXXXXXXXXXX"/>
        /// </summary>
        public void ToXml(XmlTextWriter txt)
        {
            txt.WriteStartElement("MacAddress");
            txt.WriteAttributeString("value", this.ToString());
            txt.WriteEndElement();
        }

        /// <summary>
        /// overriden equals.  
        /// Calls IEquatable.Equals().
        /// </summary>
        public override bool Equals(object obj)
        {
            // A null argument, or one that is not a MacAddress, becomes null and compares unequal.
            MacAddress m = obj as MacAddress;
            return this.Equals(m);
        }
               
        /// <summary>
        ///  IComparable.  Calls IComparable<MacAddress>.CompareTo().
        /// </summary>
        public int CompareTo(object obj)
        {
            // A null argument, or one that is not a MacAddress, reaches other.ToLong() as null and
            // throws NullReferenceException.
            MacAddress m = obj as MacAddress;
            return this.CompareTo(m);
        }

        /// <summary>
        /// generic CompareTo(MacAddress other), returns 0 for equal, negative
        /// if less than other, positive if greater than other
        /// </summary>
        public int CompareTo(MacAddress other)
        {
           return ToLong().CompareTo(other.ToLong());   
        }

        /// <summary>
        /// generic equals(MacAddress other)
        /// </summary>
        public bool Equals(MacAddress other)
        {
            // The != here runs the overloaded operator, which returns false for a null side before
            // calling Equals, so this cannot recurse.
            return other != null && this.ToLong() == other.ToLong();
        }


        /// <summary>
        /// This must agree with FixedByteLength(6) and with Pack, which always writes 6 bytes.
        /// </summary>
        int IHasByteLength.GetByteLength()
        {
            return 6;
        }

       
    }

}
