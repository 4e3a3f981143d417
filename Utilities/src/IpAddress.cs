using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;

namespace Utilities
{
    /// <summary>
    /// Wrapper class for an IPv4 address. The address is held as a 32-bit number whose most
    /// significant byte is the first octet (224.0.1.0 is 0xE0000100), and it packs as 4 bytes in
    /// network order.
    /// </summary>
    [Serializable]
    [FixedByteLength(4)]
    public class IpAddress : IComparable, ICloneable, IPackable, IComparable<IpAddress>, IEquatable<IpAddress>, IHasByteLength
    {
        /// <summary>
        /// Gets the IpAddress factory.
        /// </summary>
        public static IpAddressFactory Factory { get { return factory; } }
        private static IpAddressFactory factory = new IpAddressFactory();

        private uint address;

        /// <summary>
        /// Creates the address 0.0.0.0.
        /// </summary>
        public IpAddress()
        {
        }

        public IpAddress(uint address)
        {
            this.address = address;
        }

        public IpAddress(int address)
            : this(unchecked((uint)address))
        {
        }

        /// <summary>
        /// Creates the address from dotted text, e.g. "192.168.1.100".
        /// </summary>
        public IpAddress(string dottedAddress)
        {
            address = ParseToUInt(dottedAddress);
        }

        /// <summary>
        /// Creates the address from 4 bytes in network order, e.g. IPAddress.GetAddressBytes().
        /// </summary>
        public IpAddress(byte[] bytes)
        {
            if (bytes == null)
                throw new ArgumentNullException("bytes");
            if (bytes.Length != 4)
                throw new ArgumentException("An IPv4 address needs 4 bytes, got " + bytes.Length);
            address = FromBytes(bytes);
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        public IpAddress(IpAddress other)
        {
            address = other.address;
        }

        /// <summary>
        /// Reads the 4 address bytes, network order, from the reader.
        /// </summary>
        public IpAddress(BinaryReader b)
        {
            Unpack(b);
        }

        /// <summary>
        /// The address as a number, first octet in the most significant byte.
        /// </summary>
        public uint Address
        {
            get { return address; }
            set { address = value; }
        }

        /// <summary>
        /// The address as dotted text.
        /// </summary>
        public string IpString
        {
            get { return ToString(); }
            set { address = ParseToUInt(value); }
        }

        /// <summary>
        /// Default IpAddress: 0.0.0.0.
        /// </summary>
        public static IpAddress Default { get { return new IpAddress(); } }

        /// <summary>
        /// Default destination for a new user multicast group: 239.1.1.1 (administratively scoped).
        /// </summary>
        public static IpAddress DefaultUserMulticast { get { return new IpAddress(0xEF010101u); } }

        /// <summary>
        /// Default source address for multicast sources: 10.0.0.1.
        /// </summary>
        public static IpAddress DefaultSourceAddress { get { return new IpAddress(0x0A000001u); } }

        /// <summary>
        /// The all-hosts multicast group, 224.0.0.1 (same as Factory.AllHosts).
        /// </summary>
        public static IpAddress AllHosts { get { return Factory.AllHosts; } }

        /// <summary>
        /// A representative address of the given type.
        /// </summary>
        public static IpAddress GetIpAddress(IpAddressType type)
        {
            switch (type)
            {
                case IpAddressType.Broadcast:
                    return new IpAddress(0xFFFFFFFFu);
                case IpAddressType.Mutlicast:
                    return new IpAddress(0xE0000001u);
                case IpAddressType.ClassA:
                    return new IpAddress(0x0A000001u);
                case IpAddressType.ClassB:
                    return new IpAddress(0xAC100001u);
                case IpAddressType.ClassC:
                    return new IpAddress(0xC0A80001u);
                case IpAddressType.Subnet:
                    return new IpAddress(0xFFFFFF00u);
                default:
                    throw new ArgumentOutOfRangeException("type");
            }
        }

        /// <summary>
        /// Parses dotted IPv4 text: exactly four decimal octets 0-255 separated by dots; leading
        /// zeros are allowed ("224.000.001.000"). Anything else throws FormatException.
        /// </summary>
        public static IpAddress Parse(string s)
        {
            return new IpAddress(ParseToUInt(s));
        }

        private static uint ParseToUInt(string s)
        {
            if (s == null)
                throw new ArgumentNullException("s");
            string[] parts = s.Trim().Split('.');
            if (parts.Length != 4)
                throw new FormatException("Not a dotted IPv4 address: " + s);
            uint value = 0;
            foreach (string part in parts)
            {
                byte octet;
                if (part.Length == 0 || !byte.TryParse(part, NumberStyles.None, CultureInfo.InvariantCulture, out octet))
                    throw new FormatException("Not a dotted IPv4 address: " + s);
                value = (value << 8) | octet;
            }
            return value;
        }

        private static uint FromBytes(byte[] bytes)
        {
            return (uint)bytes[0] << 24 | (uint)bytes[1] << 16 | (uint)bytes[2] << 8 | bytes[3];
        }

        /// <summary>
        /// The 4 address bytes in network order.
        /// </summary>
        public byte[] ToArray()
        {
            return new byte[] { (byte)(address >> 24), (byte)(address >> 16), (byte)(address >> 8), (byte)address };
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}.{1}.{2}.{3}",
                address >> 24, (address >> 16) & 0xFF, (address >> 8) & 0xFF, address & 0xFF);
        }

        #region IPackable Members

        /// <summary>
        /// Writes the 4 bytes in network order whatever the writer's byte order.
        /// </summary>
        public void Pack(BinaryWriter b)
        {
            b.Write(ToArray());
        }

        public void Unpack(BinaryReader b)
        {
            byte[] bytes = b.ReadBytes(4);
            if (bytes.Length != 4)
                throw new EndOfStreamException("An IPv4 address needs 4 bytes");
            address = FromBytes(bytes);
        }

        #endregion

        #region Equality and ordering

        public static bool operator ==(IpAddress a, IpAddress b)
        {
            object ax = a, bx = b;
            if (ax == null && bx == null) return true;
            if (ax == null || bx == null) return false;
            return a.Equals(b);
        }

        public static bool operator !=(IpAddress a, IpAddress b)
        {
            return !(a == b);
        }

        public bool Equals(IpAddress other)
        {
            return (object)other != null && address == other.address;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as IpAddress);
        }

        public override int GetHashCode()
        {
            return address.GetHashCode();
        }

        public int CompareTo(IpAddress other)
        {
            if ((object)other == null)
                return 1;
            return address.CompareTo(other.address);
        }

        public int CompareTo(object obj)
        {
            return CompareTo(obj as IpAddress);
        }

        #endregion

        #region ICloneable Members

        public IpAddress Clone()
        {
            return new IpAddress(this);
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Always 4.
        /// </summary>
        public int GetByteLength()
        {
            return 4;
        }
    }

    /// <summary>
    /// Well-known IPv4 addresses; each property returns a new instance.
    /// </summary>
    public class IpAddressFactory
    {
        public IpAddress Default { get { return new IpAddress(); } }

        /// <summary>0.0.0.0</summary>
        public IpAddress Unspecified { get { return new IpAddress(0u); } }

        /// <summary>255.255.255.255</summary>
        public IpAddress Broadcast { get { return new IpAddress(0xFFFFFFFFu); } }

        /// <summary>224.0.0.1, the all-systems multicast group.</summary>
        public IpAddress AllHosts { get { return new IpAddress(0xE0000001u); } }

        /// <summary>224.0.0.2, the all-routers multicast group.</summary>
        public IpAddress AllRouters { get { return new IpAddress(0xE0000002u); } }
    }
}
