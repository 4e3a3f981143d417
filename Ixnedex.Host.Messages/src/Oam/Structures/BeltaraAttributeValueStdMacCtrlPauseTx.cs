namespace Ixnedex.Host.Messages.Oam.Structures {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.ComponentModel;
    /// <summary>
    /// The BeltaraAttributeValueStdMacCtrlPauseTx is message StandardLeafAttribute which is used in BeltaraAttributeGetStandardLeafResponse and BeltaraAttributeSetStandardLeafRequest.
    /// Get/Set Standard MAC Control Pause Tx
    /// </summary>
    public class BeltaraAttributeValueStdMacCtrlPauseTx : BeltaraAttributeValueBase, IEquatable<BeltaraAttributeValueStdMacCtrlPauseTx> {
        /// <summary>
        /// Only the constructor and the Value setter write this field. The setter compares against
        /// it before raising a change event.
        /// </summary>
        private UInt64 value;
        /// <summary>
        /// Default constructor for BeltaraAttributeValueStdMacCtrlPauseTx.
        /// </summary>
        public BeltaraAttributeValueStdMacCtrlPauseTx() {
            this.value = 0;
            // The Leaf setter validates and stores. This sets the classifier, and any other
            // leaf would throw.
            this.Leaf = BeltaraLeafAttribute.StdMacCtrlPauseTx;
        }
        /// <summary>
        /// Creates a new instance of BeltaraAttributeValueStdMacCtrlPauseTx and initialized its parameters.
        /// </summary>
        /// <param name="value">The value to initialize the Value property with.</param>        
        public BeltaraAttributeValueStdMacCtrlPauseTx(UInt64 value) : this() {
            // This goes through the property. A nonzero argument raises PropertyChanged during
            // construction, while zero raises none.
            this.Value = value;
        }
        /// <summary>
        /// Gets or sets the Value property.
        /// </summary>
        public UInt64 Value {
            get {
                return this.value;
            }
            set {
                // Assigning the current value does nothing and raises no PropertyChanged.
                if (value == this.Value) {
                    return;
                }
                this.value = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Value"));
            }
        }
        /// <summary>
        /// Gets a value indicating whether the Value field is valid.
        /// </summary>
        public bool HasValue {
            // The field is present only while widthCache is below 128. Pack, length and unpack all
            // branch on this test.
            get { return this.widthCache < 128; }
        }
        /// <summary>
        /// Get or sets the Leaf classifier property for the BeltaraAttributeValueStdMacCtrlPauseTx message.
        /// This property should be set to StdMacCtrlPauseTx upon assignment.
        /// </summary>
        public override BeltaraLeafAttribute Leaf {
            get { return base.Leaf; }
            set {
                // Any other classifier throws. The matching one is stored in base.Leaf,
                // which the getter reads.
                if (value != BeltaraLeafAttribute.StdMacCtrlPauseTx) {
                    throw new Ixnedex.Host.MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from StdMacCtrlPauseTx");
                }
                base.Leaf = value;
            }
        }
        /// <summary>
        /// Indicates whether the parameter compares to this instance.
        /// </summary>
        /// <param name="other">The BeltaraAttributeValueStdMacCtrlPauseTx to compare to this instance.</param>
        /// <returns>bool - true if it is equal, false otherwise.</returns>
        public bool Equals(BeltaraAttributeValueStdMacCtrlPauseTx other) {
            // A null argument compares unequal instead of throwing.
            if ((object)other == null) {
                return false;
            }
            // Value and HasValue must both match, so equal numbers with different presence compare
            // unequal.
            return (base.Equals(other)
                        && this.Value.Equals(other.Value)
                        && this.HasValue == other.HasValue);
        }

        /// <summary>
        /// Indicates whether the parameter compares to this instance.
        /// </summary>
        /// <param name="other">The BeltaraAttributeValueBase to compare to this instance.</param>
        /// <returns>bool - true if it is equal, false otherwise.</returns>
        public override bool Equals(BeltaraAttributeValueBase other) {
            // IsAssignableFrom accepts derived types too. Other leaf value classes compare
            // unequal.
            return ((object)other != null) && (typeof(BeltaraAttributeValueStdMacCtrlPauseTx).IsAssignableFrom(other.GetType())) && this.Equals((BeltaraAttributeValueStdMacCtrlPauseTx)other);
        }

        /// <summary>
        /// Packs the message and its parameters into a BinaryWriter, to be sent through a communications port.
        /// </summary>
        /// <param name="writer">The BinaryWriter to pack the structure onto.</param>
        public override void Pack(BinaryWriter writer) {
            // Base fields are written first, and then the value as 8 little-endian bytes.
            base.Pack(writer);
            // When absent nothing is written, which matches the zero length from
            // GetSpecificByteLength.
            if (this.HasValue) {
                writer.Write(this.Value);
            }
        }

        /// <summary>
        /// Returns a copy of the structure without casting to an "object" type. Internal to the framework.
        /// </summary>
        /// <returns>A new instance of the structure that is cloned from this instance.</returns>
        public BeltaraAttributeValueStdMacCtrlPauseTx CloneSpecific() {
            // Only Value is copied. The classifier comes from the default constructor.
            var instance = new BeltaraAttributeValueStdMacCtrlPauseTx();
            instance.Value = this.Value;
            return instance;
        }
        /// <summary>
        /// Internal to the framework.
        /// </summary>
        protected override int GetSpecificByteLength() {
            var length = 0;
            if (this.HasValue) {
                // This is 8 bytes for the UInt64, and it must match what Pack writes.
                length += 8;
            }
            return length;
        }
        /// <summary>
        /// Internal to the framework.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader) {
            try {
                // Reads exactly 8 bytes when present. A shorter stream makes ReadUInt64 throw.
                if (this.HasValue) {
                    this.Value = (UInt64)(reader.ReadUInt64());
                }
            } catch (Exception) {
                // Any read error becomes a MessageUnpackException naming Value, and the original
                // exception is dropped.
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Value");
            }
            // Trailing bytes are kept in unparsedBytes. For example, a 24-byte stream at position
            // 21 keeps 3 bytes. This needs a seekable stream.
            this.unparsedBytes = new ReadOnlyCollection<Byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
        /// <summary>
        /// Creates a copy of the structure as an object.
        /// </summary>
        /// <returns>The object representation of the cloned structure.</returns>
        public override Object Clone() {
            return this.CloneSpecific();
        }
    }
    /// <summary>
    /// Registers the structure with the framework and gives it no length field information.
    /// </summary>
    internal class BeltaraAttributeValueStdMacCtrlPauseTxDescriptor : Ixnedex.Host.MessageFramework.StructureDescriptor<BeltaraAttributeValueStdMacCtrlPauseTx> {
        public BeltaraAttributeValueStdMacCtrlPauseTxDescriptor()
            : base("BeltaraAttributeValueStdMacCtrlPauseTx", "Beltara Attribute Value Std MAC Ctrl Pause Tx", "", Categories.Misc, (Ixnedex.Host.MessageFramework.ILengthFieldInfo)null) {
        }
        public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetFields() {
            // Value is the only field exposed.
            return new Ixnedex.Host.MessageFramework.IFieldDescriptor[]
                {
                    new BeltaraAttributeValueStdMacCtrlPauseTx_ValueFieldDescriptor(),
                };
        }
    }
}
