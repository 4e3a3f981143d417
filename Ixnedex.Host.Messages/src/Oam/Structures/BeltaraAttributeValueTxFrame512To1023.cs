using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region BeltaraAttributeValueTxFrame512To1023
    /// <summary>
    /// Defines an OAM attribute value structure. If present, indicates the QuadWord count of Attribute values. Otherwise UnknownAttributeValueBase is used to get the length.
    /// </summary>
    public class BeltaraAttributeValueTxFrame512To1023 : BeltaraAttributeValueBase, IEquatable<BeltaraAttributeValueTxFrame512To1023>
    {
        #region Data
        private UInt64 value;
        #endregion

        #region Construction
        /// <summary>
        /// Creates a new instance with the default values
        /// </summary>
        public BeltaraAttributeValueTxFrame512To1023()
            : base()
        {
            // The leaf classifier is fixed through base, since the overridden setter stores
            // nothing.
            value = 0;
            //Set the classifier's default value
            base.Leaf = BeltaraLeafAttribute.TxFrame512To1023;
        }

        /// <summary>
        /// Creates a new instance with the specified values
        /// </summary>
        /// <param name="value">Variable size value that contains attribute-specific data</param>
        public BeltaraAttributeValueTxFrame512To1023(UInt64 value)
            : this()
        {
            Value = value;
        }
        #endregion

        #region Properties
        #region Value
        /// <summary>
        /// Variable size value that contains attribute-specific data
        /// </summary>
        public UInt64 Value
        {
            get
            {
                return value;
            }
            set
            {
                if (value.Equals(Value)) return;

                this.value = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Value"));
            }
        }

        /// <summary>
        /// Returns true if Value is expected to have a value based on other data in the structure.
        /// </summary>
        public Boolean HasValue
        {
            get
            {
                // A cached width of 128 or more means no value follows; with no width cached the
                // 8-byte value is assumed present.
                if (widthCache >= 128) return false;
                return true;
            }
        }
        #endregion

        #region Leaf
        /// <inheritdoc />
        public override BeltaraLeafAttribute Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // Any other leaf throws; the matching leaf is accepted but has no effect.
                if (value != BeltaraLeafAttribute.TxFrame512To1023)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from TxFrame512To1023");
                }
            }
        }
        #endregion
        #endregion

        #region IEquatable
        /// <inheritdoc />
        public  Boolean Equals(BeltaraAttributeValueTxFrame512To1023 other)
        {
            if (Object.ReferenceEquals(other, null)) return false;
            if (base.Equals(other))
            {
                if (Value.Equals(other.Value))
                {
                    // Equal values still count as different if only one instance would carry the
                    // value on the wire.
                    if (HasValue != other.HasValue)
                        return false;
                    return true;
                }
            }
            return false;
        }

        /// <inheritdoc />
        public override Boolean Equals(BeltaraAttributeValueBase other)
        {
            if (Object.ReferenceEquals(other, null)) return false;
            if (!typeof(BeltaraAttributeValueTxFrame512To1023).IsAssignableFrom(other.GetType()))
                return false;
            return Equals((BeltaraAttributeValueTxFrame512To1023)other);
        }
        #endregion

        #region Packing
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // Writes all 8 bytes of the UInt64 only when HasValue is true, matching
            // GetSpecificByteLength.
            if (HasValue)
                writer.Write(Value);
        }

        /// <inheritdoc />
        public BeltaraAttributeValueTxFrame512To1023 CloneSpecific()
        {
            // The width cache is not copied, so HasValue on the clone follows the clone's own
            // state.
            BeltaraAttributeValueTxFrame512To1023 newInstance = new BeltaraAttributeValueTxFrame512To1023();
            newInstance.Value = Value;
            return newInstance;
        }

        /// <inheritdoc />
        protected override Int32 GetSpecificByteLength()
        {
            Int32 length = 0;
            if (HasValue) length += 8;
            return length;
        }

        /// <inheritdoc />
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // Depends on the width the base has already read, so the base header must be
                // unpacked first.
                if (HasValue)
                    Value = reader.ReadUInt64();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Value");
            }
            // The rest of the stream becomes unparsed bytes, so nothing may be read after this.
            unparsedBytes = new ReadOnlyCollection<Byte>(reader.ReadBytes((Int32)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
        #endregion

        #region ICloneable
        /// <summary>
        /// Creates an exact copy of the object
        /// </summary>
        public override Object Clone()
        {
            return CloneSpecific();
        }
        #endregion
    }
    #endregion
}
