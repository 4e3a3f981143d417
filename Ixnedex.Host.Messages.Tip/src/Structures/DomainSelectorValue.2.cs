using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Selector values are the forwarding decision parameters.
    /// It corresponds to the Multicast IP Address if the Domain Type = 1.
    /// When Domain Type = 0, forward all multicast packets to the default domain and ignoring
    /// this configuration.
    /// </summary>
    public sealed class DomainSelectorValue : PackableBase, IBytePackable, ICustomType, ICloneable, IEquatable<DomainSelectorValue>
    {
        /// <summary>
        /// The value is packed as 8 bytes and the right mask as 1, so the packed form is always 9
        /// bytes.
        /// </summary>
        private byte rightMask;
        private UInt64 value;

        /// <summary>
        /// Creates a new DomainSelectorValue and sets its properties to their specified default values
        /// </summary>
        public DomainSelectorValue()
        {
            this.rightMask = 0;
            this.value = 0;

        }

        /// <summary>
        /// Creates a new DomainSelectorValue with the specified values
        /// </summary>
        public DomainSelectorValue(byte rightMask, UInt64 value)
        {
            // This constructor skips the default one, so both fields must be set here.
            this.RightMask = rightMask;
            this.Value = value;
        }

        /// <summary>
        /// The number of bits that are 0ed out to the right of value to create a wild card value
        /// </summary>
        public byte RightMask
        {
            get
            {
                return this.rightMask;
            }
            set
            {
                this.rightMask = value;
            }
        }

        /// <summary>
        /// Selector value.
        /// For DomainType = 0, set to 0.
        /// For DomainType = 1, set to the Multicast IP Address
        /// </summary>
        public UInt64 Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
            }
        }

        /// <summary>
        /// Determines whether this instance and another specified object have the same value.
        /// </summary>
        /// <param name="other">The DomainSelectorValue to compare to this instance.</param>
        /// <returns>Whether this instance and another specified object have the same value.</returns>
        public bool Equals(DomainSelectorValue other)
        {
            if (((Object)other) == null)
                return false;

            // RightMask and Value must both match; values with the same selector but a different
            // mask are not equal.
            return this.RightMask.Equals(other.RightMask)
                && this.Value.Equals(other.Value);
        }

        /// <summary>
        /// Packs the current instance into a series of bytes.
        /// </summary>
        /// <param name="writer">The writer to which to write packed bytes.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // Value is written before RightMask, though the fields are declared in the other
            // order; Unpack and the descriptor follow this wire order.
            writer.Write(Value);
            writer.Write(RightMask);
        }

        /// <summary>
        /// Creates an instance of this class that is a perfect clone of this object, but is a completely different object in memory.
        /// </summary>
        /// <returns>An exact clone</returns>
        public DomainSelectorValue Clone()
        {
            DomainSelectorValue copy = new DomainSelectorValue();

            copy.RightMask = this.RightMask;
            copy.Value = this.Value;

            return copy;
        }

        /// <summary>
        /// Gets the number of bytes when packed into a series of bytes.
        /// </summary>
        /// <returns>Number of bytes when packed into a series of bytes.</returns>
        public int GetByteLength()
        {
            int count = 0;

            // 8 bytes for the UInt64 Value plus 1 byte for RightMask gives 9.
            count += 8;
            count += 1;

            return count;
        }

        /// <summary>
        /// Unpacks a series of bytes into a this instance.
        /// </summary>
        /// <param name="reader">The position from which to read bytes.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            // The read order must match Pack: the 8-byte Value first, then the 1-byte mask.
            Value = reader.ReadUInt64();
            RightMask = reader.ReadByte();
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
