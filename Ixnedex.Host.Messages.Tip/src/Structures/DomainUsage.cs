using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// A unit for reporting usage of IPTV multicast sessions
    /// </summary>
    public sealed class DomainUsage : PackableBase, IBytePackable, ICustomType, IEquatable<DomainUsage>
    {
        /// <summary>
        /// Both fields are 16-bit, so the packed form is always 4 bytes.
        /// </summary>
        private UInt16 id;
        private UInt16 usageCount;

        /// <summary>
        /// Creates a new DomainUsage and sets all fields to their specified default values
        /// </summary>
        public DomainUsage()
        {
            this.id = 0;
            this.usageCount = 0;
        }

        /// <summary>
        /// Creates a new DomainUsage with the specified values
        /// </summary>
        public DomainUsage(UInt16 id, UInt16 usageCount)
            : this()
        {
            this.Id = id;
            this.UsageCount = usageCount;
        }

        /// <summary>
        /// Domain ID
        /// </summary>
        public UInt16 Id
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        /// <summary>
        /// Usage counter
        /// </summary>
        public UInt16 UsageCount
        {
            get
            {
                return this.usageCount;
            }
            set
            {
                this.usageCount = value;
            }
        }

        /// <summary>
        /// Determines whether this instance and another specified object have the same value.
        /// </summary>
        /// <param name="other">The DomainUsage to compare to this instance.</param>
        /// <returns>Whether this instance and another specified object have the same value.</returns>
        public bool Equals(DomainUsage other)
        {
            if (((Object)other) == null)
                return false;

            // Two DomainUsage values are equal only when both the ID and the count match.
            return this.Id.Equals(other.Id)
                && this.UsageCount.Equals(other.UsageCount);
        }

        /// <summary>
        /// Packs the current instance into a series of bytes.
        /// </summary>
        /// <param name="writer">The writer to which to write packed bytes.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // BinaryWriter writes each UInt16 little-endian, ID first, then the usage count;
            // Unpack reads them back in that order.
            writer.Write(Id);
            writer.Write(UsageCount);
        }

        /// <summary>
        /// Creates an instance of this class that is a perfect clone of this object, but is a completely different object in memory.
        /// </summary>
        /// <returns>An exact clone</returns>
        public DomainUsage Clone()
        {
            DomainUsage copy = new DomainUsage();

            copy.Id = this.Id;
            copy.UsageCount = this.UsageCount;

            return copy;
        }

        /// <summary>
        /// Gets the number of bytes when packed into a series of bytes.
        /// </summary>
        /// <returns>Number of bytes when packed into a series of bytes.</returns>
        public int GetByteLength()
        {
            // 2 bytes for Id plus 2 bytes for UsageCount gives a fixed length of 4.
            int count = 0;

            count += 2;
            count += 2;

            return count;
        }

        /// <summary>
        /// Unpacks a series of bytes into a this instance.
        /// </summary>
        /// <param name="reader">The position from which to read bytes.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Reads the ID before the count, matching the order Pack writes them.
            Id = reader.ReadUInt16();
            UsageCount = reader.ReadUInt16();
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
