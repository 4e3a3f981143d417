using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region BeltaraAttributeValueStdMacCtrlPauseRx
    /// <summary>
    /// Defines an OAM attribute value structure. If present, indicates the Frame and pause counts of MAC Control frames. Otherwise UnknownAttributeValueBase is used to get the length.
    /// </summary>
    public class BeltaraAttributeValueStdMacCtrlPauseRx : BeltaraAttributeValueBase, IEquatable<BeltaraAttributeValueStdMacCtrlPauseRx>
    {
        #region Data
        private UInt64 value;
        #endregion

        #region Construction
        /// <summary>
        /// Creates a new instance with the default values
        /// </summary>
        public BeltaraAttributeValueStdMacCtrlPauseRx()
            : base()
        {
            // The classifier is set through base because the override rejects other leaves and
            // stores nothing.
            value = 0;
            //Set the classifier's default value
            base.Leaf = BeltaraLeafAttribute.StdMacCtrlPauseRx;
        }

        /// <summary>
        /// Creates a new instance with the specified values
        /// </summary>
        /// <param name="value">Variable size value that contains attribute-specific data</param>
        public BeltaraAttributeValueStdMacCtrlPauseRx(UInt64 value)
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
                // A cached width of 128 or more suppresses the value; an empty cache means it is
                // present.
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
                // Only StdMacCtrlPauseRx is accepted, and setting it still changes nothing.
                if (value != BeltaraLeafAttribute.StdMacCtrlPauseRx)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from StdMacCtrlPauseRx");
                }
            }
        }
        #endregion
        #endregion

        #region IEquatable
        /// <inheritdoc />
        public  Boolean Equals(BeltaraAttributeValueStdMacCtrlPauseRx other)
        {
            if (Object.ReferenceEquals(other, null)) return false;
            if (base.Equals(other))
            {
                if (Value.Equals(other.Value))
                {
                    // Presence of the value also counts towards equality, not just the number.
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
            if (!typeof(BeltaraAttributeValueStdMacCtrlPauseRx).IsAssignableFrom(other.GetType()))
                return false;
            return Equals((BeltaraAttributeValueStdMacCtrlPauseRx)other);
        }
        #endregion

        #region Packing
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // Up to 8 bytes: the value is written only when present, in step with the byte length.
            if (HasValue)
                writer.Write(Value);
        }

        /// <inheritdoc />
        public BeltaraAttributeValueStdMacCtrlPauseRx CloneSpecific()
        {
            BeltaraAttributeValueStdMacCtrlPauseRx newInstance = new BeltaraAttributeValueStdMacCtrlPauseRx();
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
                // Reading relies on the width the base has already read.
                if (HasValue)
                    Value = reader.ReadUInt64();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Value");
            }
            // Everything left in the stream is kept as unparsed bytes.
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
