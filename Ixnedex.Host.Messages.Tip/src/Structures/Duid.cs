using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// DHCP for IPv6 Unique Identifier
    /// 
    /// Structure of IPV6_INTERFACE_GETRESP RecvdDUID
    /// </summary>
    public sealed class Duid : PackableBase, IBytePackable, ICustomType, IEquatable<Duid>
    {
        /// <summary>
        /// A DUID here is a fixed 10 bytes; the list bounds enforce it.
        /// </summary>
        private BoundedList<byte> bytes;

        /// <summary>
        /// Creates a new Duid and sets all fields to their specified default values
        /// </summary>
        public Duid()
        {
            // With min and max both 10, no length byte is packed and the size is always 10.
            this.bytes = new BoundedList<byte>(minimumEntries: 10, maximumEntries: 10);
        }

        /// <summary>
        /// Creates a new Duid with the specified values
        /// </summary>
        public Duid(System.Collections.Generic.IEnumerable<byte> bytes)
            : this()
        {
            // AddRange appends to the list from this(), which is subject to the list's own
            // 10-entry bound.
            this.Bytes.AddRange(bytes);
        }

        /// <summary>
        /// bytes that should contain zero bytes if the physical addr is not the type of the DUID
        /// </summary>
        public BoundedList<byte> Bytes
        {
            get
            {
                return this.bytes;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();

                // A replacement list must keep the 10..10 bounds so the packed length stays 10.
                if (value.MinimumEntries != this.bytes.MinimumEntries ||
                    value.MaximumEntries != this.bytes.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                this.bytes = value;
            }
        }

        /// <summary>
        /// Determines whether this instance and another specified object have the same value.
        /// </summary>
        /// <param name="other">The Duid to compare to this instance.</param>
        /// <returns>Whether this instance and another specified object have the same value.</returns>
        public bool Equals(Duid other)
        {
            if (((Object)other) == null)
                return false;

            // Two DUIDs are equal only when all their bytes match in order.
            return this.Bytes.EntriesEqual(other.Bytes);
        }

        /// <summary>
        /// Packs the current instance into a series of bytes.
        /// </summary>
        /// <param name="writer">The writer to which to write packed bytes.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // Bytes are written raw with no length prefix; the reader relies on the fixed size.
            for (int i = 0; i < Bytes.Count; i++)
                writer.Write(Bytes[i]);
        }

        /// <summary>
        /// Creates an instance of this class that is a perfect clone of this object, but is a completely different object in memory.
        /// </summary>
        /// <returns>An exact clone</returns>
        public Duid Clone()
        {
            Duid copy = new Duid();

            copy.Bytes = this.Bytes.Clone();

            return copy;
        }

        /// <summary>
        /// Gets the number of bytes when packed into a series of bytes.
        /// </summary>
        /// <returns>Number of bytes when packed into a series of bytes.</returns>
        public int GetByteLength()
        {
            int count = 0;

            count += this.Bytes.Count;

            return count;
        }

        /// <summary>
        /// Unpacks a series of bytes into a this instance.
        /// </summary>
        /// <param name="reader">The position from which to read bytes.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Entries are overwritten in place, one byte each, for as many entries as the list
            // already holds.
            for (int i = 0; i < Bytes.Count; i++)
                Bytes[i] = reader.ReadByte();
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
