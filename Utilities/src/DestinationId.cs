using System;
using System.IO;

namespace Utilities
{
    /// <summary>
    /// The 16-bit identifier of a forwarding destination of the OLT (a unicast link, a port or a
    /// host), packed big-endian as 2 bytes.
    /// </summary>
    public class DestinationId : IPackable, IComparable, IComparable<DestinationId>, IEquatable<DestinationId>, ICloneable
    {
        public ushort Value;

        public DestinationId()
        {
        }

        public DestinationId(ushort value)
        {
            Value = value;
        }

        public DestinationId(BinaryReader b)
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

        public bool Equals(DestinationId other)
        {
            return !ReferenceEquals(other, null) && Value == other.Value;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as DestinationId);
        }

        public override int GetHashCode()
        {
            return Value;
        }

        public int CompareTo(DestinationId other)
        {
            return ReferenceEquals(other, null) ? 1 : Value.CompareTo(other.Value);
        }

        public int CompareTo(object obj)
        {
            return CompareTo(obj as DestinationId);
        }

        public object Clone()
        {
            return new DestinationId(Value);
        }

        public override string ToString()
        {
            return Value.ToString();
        }
    }
}
