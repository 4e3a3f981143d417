using System;
using System.IO;

namespace Utilities
{
    /// <summary>
    /// The 16-bit identifier of a domain (a group of links that share forwarding rules and
    /// multicast groups), packed big-endian as 2 bytes.
    /// </summary>
    public class DomainId : IPackable, IComparable, IComparable<DomainId>, IEquatable<DomainId>, ICloneable
    {
        public ushort Value;

        public DomainId()
        {
        }

        public DomainId(ushort value)
        {
            Value = value;
        }

        public DomainId(BinaryReader b)
        {
            Unpack(b);
        }

        public void Pack(BinaryWriter b)
        {
            b.Write(Value);
        }

        public void Unpack(BinaryReader b)
        {
            Value = b.ReadUInt16();
        }

        public bool Equals(DomainId other)
        {
            return !ReferenceEquals(other, null) && Value == other.Value;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as DomainId);
        }

        public override int GetHashCode()
        {
            return Value;
        }

        public int CompareTo(DomainId other)
        {
            return ReferenceEquals(other, null) ? 1 : Value.CompareTo(other.Value);
        }

        public int CompareTo(object obj)
        {
            return CompareTo(obj as DomainId);
        }

        public object Clone()
        {
            return new DomainId(Value);
        }

        public override string ToString()
        {
            return Value.ToString();
        }
    }
}
