using System;
using System.ComponentModel;
using System.IO;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Defines a TekAttributeValueTxFrame65To127 structure.
    /// </summary>
    public class TekAttributeValueTxFrame65To127 : TekAttributeValueBase, IEquatable<TekAttributeValueTxFrame65To127>
    {
        /// <summary>
        /// The counter is a 64-bit unsigned value, encoded as eight bytes.
        /// </summary>
        private UInt64 value;

        /// <summary>
        /// Default constructor initializing all fields to known default values.
        /// </summary>
        public TekAttributeValueTxFrame65To127()
            : base()
        {
            // The value starts at zero and the attribute is fixed to TxFrame65To127.
            value = 0;
            Leaf = TekLeafAttribute.TxFrame65To127;
        }

        /// <summary>
        /// Constructor taking initial values for all fields.
        /// </summary>
        /// <param name="value">Value</param>
        public TekAttributeValueTxFrame65To127(
            UInt64 value)
            : this()
        {
            // Assigning through the property raises a change event when the value is not zero.
            Value = value;
        }

        /// <summary>
        /// Gets or sets the value of Value.
        /// </summary>
        /// <remarks>
        /// INotifyPropertyChanged event will be raised when a new value is set.
        /// </remarks>
        public UInt64 Value
        {
            get { return value; }
            set
            {
                // Inside the setter, the plain name value means the incoming argument, so
                // this.value is needed for the field.
                if (value == Value)
                    return;

                this.value = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Value"));
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has a Value value.
        /// </summary>
        public bool HasValue
        {
            // Presence depends only on widthCache: 127 means present, and 128 means absent.
            get { return widthCache >= 128 ? false : true; }
        }

        /// <summary>
        /// Gets or sets the attribute for the structure.
        /// </summary>
        public override TekLeafAttribute Leaf
        {
            get { return base.Leaf; }
            set
            {
                // Any other attribute throws. TxFrame65To127 is stored in the base.
                if (value != TekLeafAttribute.TxFrame65To127)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from TxFrame65To127");
                base.Leaf = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the supplied parameter is equal to the current object.
        /// </summary>
        /// <param name="other">The object that should be compared.</param>
        /// <returns>True if the objects are the equal; false otherwise.</returns>
        public bool Equals(TekAttributeValueTxFrame65To127 other)
        {
            if (other == null)
                return false;
            
            // Presence is compared as well as the count value.
            return (base.Equals(other) &&
                Value.Equals(other.Value) &&
                HasValue.Equals(other.HasValue));
        }

        /// <summary>
        /// Gets a value indicating whether the supplied parameter is equal to the current object.
        /// </summary>
        /// <param name="other">The object that should be compared.</param>
        /// <returns>True if the objects are the equal; false otherwise.</returns>
        public override bool Equals(TekAttributeValueBase other)
        {
            // Subclasses pass the type test, so the cast is always valid.
            return (other != null && typeof(TekAttributeValueTxFrame65To127).IsAssignableFrom(other.GetType()) && this.Equals((TekAttributeValueTxFrame65To127)other));
        }

        /// <summary>
        /// Encodes all fields and sends them to the BinaryWriter.
        /// </summary>
        /// <param name="writer">The BinaryWriter to which the encoded fields should be written.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);

            // An absent value is skipped, not written as zero. This matches the 8 or 0 bytes
            // counted by GetSpecificByteLength.
            if (HasValue)
                writer.Write(this.Value);
        }


        /// <summary>
        /// Creates a duplicate of the current TekAttributeValueTxFrame65To127.
        /// </summary>
        /// <returns>
        /// Newly allocated object representing an identical 
        /// TekAttributeValueTxFrame65To127 as the current object.
        /// </returns>
        public TekAttributeValueTxFrame65To127 CloneSpecific()
        {
            // Only the counter is copied. The constructor sets the classifier, and presence is
            // recomputed from the clone's own widthCache.
            TekAttributeValueTxFrame65To127 clone = new TekAttributeValueTxFrame65To127();

            clone.Value = Value;
            return clone;
        }

        /// <summary>
        /// Gets the number of bytes needed when the structure is encoded.
        /// </summary>
        /// <returns></returns>
        protected override int GetSpecificByteLength()
        {
            // The result is 8 when the value is present and 0 otherwise.
            int length = 0;
            if (HasValue)
                length += 8;
            return length;
        }

        /// <summary>
        /// Called to unpack the fields specific to this class.
        /// </summary>
        /// <param name="reader">Binary reader to get input from.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // A stream shorter than eight bytes is reported as a failure to read Value.
            try
            {
                if (HasValue)
                    Value = reader.ReadUInt64();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("Value");
            }

            // Any bytes after the counter are kept as unparsedBytes.
            unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        /// <summary>
        /// Creates a duplicate of the current object.
        /// </summary>
        /// <returns>Newly allocated object representing an identical object as the current object.</returns>
        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
