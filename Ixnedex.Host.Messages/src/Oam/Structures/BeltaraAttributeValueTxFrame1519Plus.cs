/*
 * Models a TxFrame1519Plus attribute value that holds one ulong after the base attribute part.
 * Pack writes it as 8 bytes, GetSpecificByteLength counts those 8, and UnpackClassifiedFields
 * reads them and keeps any remaining bytes as unparsed. All three skip the value when the
 * inherited widthCache is 128 or more, which is what HasValue reports. Leaf is set to
 * TxFrame1519Plus by the constructor, and the Leaf override refuses other values.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Collections.ObjectModel;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class BeltaraAttributeValueTxFrame1519Plus : BeltaraAttributeValueBase, IEquatable<BeltaraAttributeValueTxFrame1519Plus>
    {
        #region Backing Fields

        private ulong                               value;

        #endregion Backing Fields

        #region Properties

        public ulong Value
        {
            get { return value; }

            // Inside the setter, value is the incoming argument and hides the field, which is why
            // the write uses this.value.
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
        /// False once widthCache reaches 128; then the 8 bytes are not packed, counted or read.
        /// </summary>
        public bool HasValue
        {
            get   { if (widthCache >= 128)      return false;
                    else                        return  true;
                }
        }

        public override BeltaraLeafAttribute Leaf
        {
            get { return base.Leaf; }

            // Accepts TxFrame1519Plus without storing it and throws for anything else.
            set
            {
                if (value != BeltaraLeafAttribute.TxFrame1519Plus)
                {
                    throw new MessageFrameworkOperationException(
                    "Classifier value cannot be changed from TxFrame1519Plus");
                }
            }
        }

        #endregion Properties


        #region Constructors

        public BeltaraAttributeValueTxFrame1519Plus()
        {
            // The field already holds 0, so this assignment raises no PropertyChanged; base.Leaf
            // is written directly because the override discards its argument.
            Value                               = 0;
            base.Leaf                           = BeltaraLeafAttribute.TxFrame1519Plus;
        }

        public BeltaraAttributeValueTxFrame1519Plus(
            ulong                               value) : this()
        {
            Value                               = value;
        }

        #endregion Constructors

        #region IEquatable<BeltaraAttributeValueTxFrame1519Plus> Members

        public bool Equals(BeltaraAttributeValueTxFrame1519Plus other)
        {

            if (other == null)
            {
                return false;
            }

            // Equal when the base parts, the counts and the HasValue flags all match.
            return base.Equals(other) &&
                    Value.Equals(other.Value) &&
                    HasValue == other.HasValue;
        }

        #endregion IEquatable<BeltaraAttributeValueTxFrame1519Plus> Members

        public override bool Equals(BeltaraAttributeValueBase other)
        {
            return((other != null) &&
                   (typeof(BeltaraAttributeValueTxFrame1519Plus).IsAssignableFrom(
                        other.GetType())) &&
                        (Equals((BeltaraAttributeValueTxFrame1519Plus)other)));
        }

        #region Pack Function

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);

            if (HasValue)
            {
                // BinaryWriter writes the ulong as 8 little-endian bytes, so 1 becomes 01 00 00 00
                // 00 00 00 00.
                writer.Write(Value);
            }
        }

        #endregion Pack Function

        #region Specific Clone Function

        public BeltaraAttributeValueTxFrame1519Plus CloneSpecific()
        {
            BeltaraAttributeValueTxFrame1519Plus clone      =
                new BeltaraAttributeValueTxFrame1519Plus();
            // Copies only Value; Leaf comes from the new instance's constructor.
            clone.Value                         = Value;

            return clone;
        }

        #endregion Specific Clone Function

        #region Protected Virtual Implementation Methods

        /// <summary>
        /// Gives 8 when HasValue is true and 0 otherwise, matching what Pack writes.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int length                          = 0;

            if (HasValue)
            {
                length                              += 8;
            }

            return(length);
        }
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                if (HasValue)
                {
                    // ReadUInt64 needs 8 bytes; with fewer it throws, and the failure is reported
                    // under the name Value.
                    Value                           = reader.ReadUInt64();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Value");
            }

            // Bytes after the 8-byte value, or all remaining bytes when it is skipped, are kept as
            // unparsedBytes.
            unparsedBytes                       = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));

        }

        #endregion Protected Virtual Implementation Methods

        #region ICloneable Members

        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion ICloneable Members
    }
}
