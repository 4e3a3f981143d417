namespace Ixnedex.Host.Messages.Oam.Structures {
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using Oam;
    using Ixnedex.Host.MessageFramework;
    using Utilities;

    /// <summary>
    ///     Beltara Attribute Value Tx Bytes Delayed
    /// </summary>
    public class BeltaraAttributeValueTxBytesDelayed : BeltaraAttributeValueBase,
        IEquatable<BeltaraAttributeValueTxBytesDelayed> {
        /// <summary>
        ///     Value field
        /// </summary>
        private ulong value;

        /// <summary>
        ///     Beltara Attribute Value Tx Bytes Delayed
        /// </summary>
        public BeltaraAttributeValueTxBytesDelayed() {
            // The counter defaults to zero.
            value = 0UL;
            // The base property is set directly because this class's own Leaf setter stores
            // nothing.
            base.Leaf = BeltaraLeafAttribute.TxBytesDelayed;
        }

        /// <summary>
        ///     Beltara Attribute Value Tx Bytes Delayed
        /// </summary>
        public BeltaraAttributeValueTxBytesDelayed(ulong value)
            : this() {
            Value = value;
        }

        /// <summary>
        ///     Gets or sets Value
        /// </summary>
        public ulong Value {
            get { return value; }
            set {
                // Setting the current value again raises no change notification.
                if (value == Value) return;
                this.value = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Value"));
            }
        }

        /// <summary>
        ///     Gets whether the optional Value field has a value
        /// </summary>
        public bool HasValue {
            get {
                // Presence depends only on widthCache held by the base: at 128 or more the value
                // is treated as absent and takes 0 bytes, below 128 it is present and takes 8
                // bytes.
                if (widthCache >= 128) return false;
                return true;
            }
        }

        /// <summary>
        ///     Gets or sets Leaf
        /// </summary>
        public override BeltaraLeafAttribute Leaf {
            get { return base.Leaf; }
            set {
                // Setting TxBytesDelayed again is accepted silently; any other leaf throws.
                if (value != BeltaraLeafAttribute.TxBytesDelayed)
                    throw new MessageFrameworkOperationException(
                        "Classifier value cannot be changed from TxBytesDelayed");
            }
        }

        /// <summary>
        ///     Returns true when the specified BeltaraAttributeValueTxBytesDelayed is equal to the current BeltaraAttributeValueTxBytesDelayed
        /// </summary>
        /// <param name="other">The BeltaraAttributeValueTxBytesDelayed to compare to the current BeltaraAttributeValueTxBytesDelayed</param>
        /// <returns>True when the specified BeltaraAttributeValueTxBytesDelayed is equal to the current BeltaraAttributeValueTxBytesDelayed</returns>
        public bool Equals(BeltaraAttributeValueTxBytesDelayed other) {
            if ((object) other == null) return false;
            // HasValue is compared as well, so an absent and a present value both holding 0 are
            // not equal.
            return (base.Equals(other)) && (Value.Equals(other.Value)) && (HasValue == other.HasValue);
        }

        /// <summary>
        ///     Returns true when the specified BeltaraAttributeValueBase is equal to the current BeltaraAttributeValueTxBytesDelayed
        /// </summary>
        /// <param name="other">The BeltaraAttributeValueBase to compare to the current BeltaraAttributeValueTxBytesDelayed</param>
        /// <returns>True when the specified BeltaraAttributeValueBase is equal to the current BeltaraAttributeValueTxBytesDelayed</returns>
        public override bool Equals(BeltaraAttributeValueBase other) {
            return (other != null) && (typeof (BeltaraAttributeValueTxBytesDelayed).IsAssignableFrom(other.GetType())) &&
                   Equals((BeltaraAttributeValueTxBytesDelayed) other);
        }

        /// <summary>
        ///     Pack BeltaraAttributeValueTxBytesDelayed using the specified BinaryWriter
        /// </summary>
        /// <param name="writer">BinaryWriter to use for packing</param>
        public override void Pack(System.IO.BinaryWriter writer) {
            base.Pack(writer);
            // Written as 8 little-endian bytes when present; nothing is written when the value is
            // absent.
            if (HasValue) writer.Write(Value);
        }

        /// <summary>
        ///     Returns a deep copy clone of the current BeltaraAttributeValueTxBytesDelayed
        /// </summary>
        /// <returns>Clone of the current BeltaraAttributeValueTxBytesDelayed</returns>
        public BeltaraAttributeValueTxBytesDelayed CloneSpecific() {
            BeltaraAttributeValueTxBytesDelayed clone = new BeltaraAttributeValueTxBytesDelayed();
            // Only Value is copied; the copy's HasValue follows its own widthCache, not the
            // original's.
            clone.Value = Value;
            return clone;
        }

        /// <summary>
        ///     Gets byte length of BeltaraAttributeValueTxBytesDelayed fields when packed
        /// </summary>
        /// <returns>byte length of BeltaraAttributeValueTxBytesDelayed fields</returns>
        protected override int GetSpecificByteLength() {
            int length = 0;
            // 8 bytes for the 64-bit counter when present, otherwise 0.
            if (HasValue) length += 8;
            return length;
        }

        /// <summary>
        ///     Unpack BeltaraAttributeValueTxBytesDelayed from the specified BinaryReader
        /// </summary>
        /// <param name="reader">BinaryReader to use for unpacking</param>
        protected override void UnpackClassifiedFields(System.IO.BinaryReader reader) {
            try {
                // A stream that ends before 8 bytes makes ReadUInt64 throw, and that is reported
                // as a failure in "Value".
                if (HasValue) Value = reader.ReadUInt64();
            } catch (Exception) {
                throw new MessageUnpackException("Value");
            }
            // Whatever is left in the stream after the value is kept in unparsedBytes; for example
            // 10 bytes left gives 8 for the value and 2 kept.
            unparsedBytes =
                new ReadOnlyCollection<byte>(new List<byte>(reader.ReadBytes((int) (reader.BaseStream.Length -
                                                                                     reader.BaseStream.Position))));
        }

        /// <summary>
        ///     Returns a deep copy clone of the current BeltaraAttributeValueTxBytesDelayed
        /// </summary>
        /// <returns>Clone of the current BeltaraAttributeValueTxBytesDelayed</returns>
        public override object Clone() {
            // Returns the same copy as CloneSpecific, typed as object for the framework.
            return CloneSpecific();
        }
    }
}
