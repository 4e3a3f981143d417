using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using System.Collections.ObjectModel;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Mac Single Coll Frames attribute
    /// </summary>
    public class TekAttributeValueStdMacSingleCollFrames : TekAttributeValueBase, IEquatable<TekAttributeValueStdMacSingleCollFrames>
    {
        /// <summary>
        /// Eight-byte counter, present only when HasValue is true.
        /// </summary>
        private UInt64 value;

        /// <summary>
        /// Initializes a new instance of the TekAttributeValueStdMacSingleCollFrames class.
        /// </summary>
        public TekAttributeValueStdMacSingleCollFrames()
        {
            value = 0;
            Leaf = TekLeafAttribute.StdMacSingleCollFrames;
        }

        /// <summary>
        /// Initializes a new instance of the TekAttributeValueStdMacSingleCollFrames class.
        /// </summary>
        /// <param name="value">Value to initialize Value.</param>
        public TekAttributeValueStdMacSingleCollFrames(UInt64 value) : this()
        {
            Value = value;
        }

        /// <summary>
        /// Gets or sets the Value field
        /// </summary>
        public UInt64 Value
        {
            get
            {
                return value;
            }

            set
            {
                if (value == Value)
                {
                    return;
                }

                this.value = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Value"));
            }
        }

        /// <summary>
        /// Gets a value indicating whether the current container has a value
        /// </summary>
        public bool HasValue
        {
            get
            {
                // widthCache is inherited; 128 or more means no value follows.
                if (widthCache >= 128)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Gets or sets the type of Value
        /// </summary>
        public override TekLeafAttribute Leaf
        {
            get
            {
                return base.Leaf;
            }

            set
            {
                if (value != TekLeafAttribute.StdMacSingleCollFrames)
                {
                    throw new MessageFrameworkOperationException(
                        "Classifier value cannot be changed from StdMacSingleCollFrames");
                }
                base.Leaf = value;
            }
        }

        /// <summary>
        /// Determines whether this instance and another specific TekAttributeValueStdMacSingleCollFrames object 
        /// have the same value.
        /// </summary>
        /// <param name="other">The esired comparysin.</param>
        /// <returns>true if the value of the value parameter is the same as this instance; 
        /// otherwise, false.</returns>
        public bool Equals(TekAttributeValueStdMacSingleCollFrames other)
        {
            if (other == null)
            {
                return false;
            }

            if (base.Equals(other))
            {
                if (Value.Equals(other.Value))
                {
                    // Present and absent instances are unequal even when the stored numbers match.
                    if (this.HasValue == other.HasValue)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Determines whether this instance and another specific TekAttributeValueBase object 
        /// have the same value.
        /// </summary>
        /// <param name="other">The desired comparsion.</param>
        /// <returns>true if the value of the value parameter is the same as this instance; 
        /// otherwise, false.</returns>
        public override bool Equals(TekAttributeValueBase other)
        {
            return (other != null) && typeof(TekAttributeValueStdMacSingleCollFrames).IsAssignableFrom(other.GetType()) 
                && Equals((TekAttributeValueStdMacSingleCollFrames)other);
        }

        /// <summary>
        /// Packs the data for this object into a stream.
        /// </summary>
        /// <param name="writer">The stream to pack the data into.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);

            if (this.HasValue)
            {
                // Eight bytes, little-endian, written only when present.
                writer.Write(Value);
            }
        }

        /// <summary>
        /// Clones this instance to TekAttributeValueStdMacSingleCollFrames object.
        /// </summary>
        /// <returns>A TekAttributeValueStdMacSingleCollFrames that is a clone of this instance.</returns>
        public TekAttributeValueStdMacSingleCollFrames CloneSpecific()
        {
            TekAttributeValueStdMacSingleCollFrames rtn = new TekAttributeValueStdMacSingleCollFrames();
            // Presence is not copied, so the clone reports HasValue true.
            rtn.Value = Value;
            return rtn;
        }

        /// <summary>
        /// Computes the byte length of this object.
        /// </summary>
        /// <returns>Byte length of this object.</returns>
        protected override int GetSpecificByteLength()
        {
            int specificLength = 0;

            if (this.HasValue)
            {
                specificLength += 8;
            }

            return specificLength;
        }

        /// <summary>
        /// Unpacks data from a stream.
        /// </summary>
        /// <param name="reader">The data stream.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                if (HasValue)
                {
                    // When there is no value, Value keeps what it held before.
                    Value = reader.ReadUInt64();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException(
                        "Value");
            }

            // Stores any remaining stream bytes as unparsed bytes.
            this.unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes(
                (int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>A TekAttributeValueStdMacSingleCollFrames that is a clone of this instance.</returns>
        public override Object Clone()
        {
            return this.CloneSpecific();
        }
    }
}
