using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Structure description of the DomainSelectorValue
    /// </summary>
    public class DomainSelectorValue : PackableNotifyBase, ICustomType, IEquatable<DomainSelectorValue>, ICloneable
    {
        /// <summary>
        /// Packed as 8 bytes followed by a 1-byte RightMask, for a fixed length of 9.
        /// </summary>
        private ulong value;
        private byte rightMask;

        /// <summary>
        /// Constructor for simple message object.
        /// </summary>
        public DomainSelectorValue()
        {
            value = 0;
            rightMask = 0;
        }
        /// <summary>
        /// Constructor which takes initializers for all fields.
        /// </summary>
        public DomainSelectorValue(ulong value, byte rightMask)
            : this()
        {
            // Goes through the setters, so PropertyChanged fires for any non-zero argument.
            Value = value;
            RightMask = rightMask;
        }

        /// <summary>
        /// Selector value
        /// </summary>
        public ulong Value
        {
            get { return value; }
            set
            {
                // Setting the current value raises no change event.
                if (value == Value) return;

                this.value = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Value"));
            }
        }
        /// <summary>
        /// Selector value right mask. This is the number of Selector Value bits to ignore from the right.
        /// </summary>
        public byte RightMask
        {
            get { return rightMask; }
            set
            {
                if (value == RightMask) return;

                rightMask = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RightMask"));
            }
        }

        /// <summary>
        /// Implements the IEquatable Equals() method
        /// </summary>
        /// <param name="other">Object to compare against</param>
        /// <returns>True if values are equal.</returns>
        public bool Equals(DomainSelectorValue other)
        {
            if (other == null) return false;
            // Both fields must match; RightMask is compared as stored and is not applied to Value.
            if (!this.Value.Equals(other.Value)) return false;
            if (!this.RightMask.Equals(other.RightMask)) return false;

            return true;
        }

        /// <summary>
        /// Packs the object into a stream.
        /// </summary>
        /// <param name="writer">Writer object for the stream.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Writes use BinaryWriter's little-endian layout, and the order must match Unpack.
            writer.Write(Value);
            writer.Write(RightMask);
        }

        /// <summary>
        /// Clone method
        /// </summary>
        /// <returns>Cloned object</returns>
        public DomainSelectorValue Clone()
        {
            DomainSelectorValue retVal = new DomainSelectorValue();
            retVal.Value = Value;
            retVal.RightMask = RightMask;
            return retVal;
        }
        /// <summary>
        /// Gets the length of the object when packed.d
        /// </summary>
        /// <returns>Length of the packed object.</returns>
        public int GetByteLength()
        {
            int retVal = 0;
            // 8 bytes for the ulong Value and 1 for RightMask.
            retVal += 8;
            retVal += 1;
            return retVal;
        }
        /// <summary>
        /// Unpacks a stream into this object.
        /// </summary>
        /// <param name="reader">Reader object for the stream.</param>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnpackException">Stream content was invalid</exception>
        public override void Unpack(BinaryReader reader)
        {
            // A short stream fails here; the error names the field being read. If reading
            // RightMask fails, Value has already been assigned.
            try { Value = reader.ReadUInt64(); }
            catch (Exception) { throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Value"); }
            try { RightMask = reader.ReadByte(); }
            catch (Exception) { throw new Ixnedex.Host.MessageFramework.MessageUnpackException("RightMask"); }
        }
        /// <summary>
        /// ICloneable Clone() method.
        /// </summary>
        /// <returns>Deep copy of object</returns>
        object ICloneable.Clone()
        {
            return Clone();
        }

    }
}
