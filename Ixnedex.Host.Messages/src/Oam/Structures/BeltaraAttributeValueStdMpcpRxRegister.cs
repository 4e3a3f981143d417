namespace Ixnedex.Host.Messages.Oam.Structures {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.ComponentModel;
    /// <summary>
    /// The BeltaraAttributeValueStdMpcpRxRegister is message StandardLeafAttribute which is used in BeltaraAttributeGetStandardLeafResponse and BeltaraAttributeSetStandardLeafRequest.
    /// Get/Set Standard MPCP Rx Register
    /// </summary>
    public class BeltaraAttributeValueStdMpcpRxRegister : BeltaraAttributeValueBase, IEquatable<BeltaraAttributeValueStdMpcpRxRegister> {
        /// <summary>
        /// Only the constructor and the Value setter write this field. The setter compares against
        /// it before raising a change event.
        /// </summary>
        private UInt64 value;
        /// <summary>
        /// Default constructor for BeltaraAttributeValueStdMpcpRxRegister.
        /// </summary>
        public BeltaraAttributeValueStdMpcpRxRegister() {
            this.value = 0;
            // The Leaf setter validates and stores. This sets the classifier, and any other leaf
            // would throw.
            this.Leaf = BeltaraLeafAttribute.StdMpcpRxRegister;
        }
        /// <summary>
        /// Creates a new instance of BeltaraAttributeValueStdMpcpRxRegister and initialized its parameters.
        /// </summary>
        /// <param name="value">The value to initialize the Value property with.</param>        
        public BeltaraAttributeValueStdMpcpRxRegister(UInt64 value) : this() {
            // This goes through the property. A nonzero argument raises PropertyChanged during
            // construction, while zero raises none because the field already holds 0.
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
            // The field counts as present only while widthCache is below 128. Pack,
            // GetSpecificByteLength and UnpackClassifiedFields all branch on this same test.
            get { return this.widthCache < 128; }
        }
        /// <summary>
        /// Get or sets the Leaf classifier property for the BeltaraAttributeValueStdMpcpRxRegister message.
        /// This property should be set to StdMpcpRxRegister upon assignment.
        /// </summary>
        public override BeltaraLeafAttribute Leaf {
            get { return base.Leaf; }
            set {
                // Any other classifier throws. The matching one is stored in base.Leaf,
                // which the getter reads.
                if (value != BeltaraLeafAttribute.StdMpcpRxRegister) {
                    throw new Ixnedex.Host.MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from StdMpcpRxRegister");
                }
                base.Leaf = value;
            }
        }
        /// <summary>
        /// Indicates whether the parameter compares to this instance.
        /// </summary>
        /// <param name="other">The BeltaraAttributeValueStdMpcpRxRegister to compare to this instance.</param>
        /// <returns>bool - true if it is equal, false otherwise.</returns>
        public bool Equals(BeltaraAttributeValueStdMpcpRxRegister other) {
            // A null argument compares unequal instead of throwing.
            if ((object)other == null) {
                return false;
            }
            // Value and HasValue must both match, so the same number with different presence still
            // compares unequal.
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
            // IsAssignableFrom also accepts derived types. Instances of other leaf value classes
            // compare unequal.
            return ((object)other != null) && (typeof(BeltaraAttributeValueStdMpcpRxRegister).IsAssignableFrom(other.GetType())) && this.Equals((BeltaraAttributeValueStdMpcpRxRegister)other);
        }

        /// <summary>
        /// Packs the message and its parameters into a BinaryWriter, to be sent through a communications port.
        /// </summary>
        /// <param name="writer">The BinaryWriter to pack the structure onto.</param>
        public override void Pack(BinaryWriter writer) {
            // Base fields come first, so the value follows them on the wire. BinaryWriter writes
            // it as 8 little-endian bytes.
            base.Pack(writer);
            // When the field is absent nothing is written, which matches the zero length reported
            // by GetSpecificByteLength.
            if (this.HasValue) {
                writer.Write(this.Value);
            }
        }

        /// <summary>
        /// Returns a copy of the structure without casting to an "object" type. Internal to the framework.
        /// </summary>
        /// <returns>A new instance of the structure that is cloned from this instance.</returns>
        public BeltaraAttributeValueStdMpcpRxRegister CloneSpecific() {
            // Only Value is assigned on the copy. The classifier comes from the default
            // constructor.
            var instance = new BeltaraAttributeValueStdMpcpRxRegister();
            instance.Value = this.Value;
            return instance;
        }
        /// <summary>
        /// Internal to the framework.
        /// </summary>
        protected override int GetSpecificByteLength() {
            var length = 0;
            if (this.HasValue) {
                // This is 8 bytes for the UInt64, and it must stay equal to what Pack writes.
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
                // Any read error is replaced by a MessageUnpackException naming Value. The
                // original exception is not passed on.
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Value");
            }
            // Bytes left after the value are kept in unparsedBytes. For example, a 20-byte stream
            // at position 18 keeps 2 bytes. Length and Position need a seekable stream.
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
    /// Registers this structure with the framework and gives it no length field information.
    /// </summary>
    internal class BeltaraAttributeValueStdMpcpRxRegisterDescriptor : Ixnedex.Host.MessageFramework.StructureDescriptor<BeltaraAttributeValueStdMpcpRxRegister> {
        public BeltaraAttributeValueStdMpcpRxRegisterDescriptor()
            : base("BeltaraAttributeValueStdMpcpRxRegister", "Beltara Attribute Value Std Mpcp Rx Register", "", Categories.Misc, (Ixnedex.Host.MessageFramework.ILengthFieldInfo)null) {
        }
        public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetFields() {
            // Value is the only field exposed.
            return new Ixnedex.Host.MessageFramework.IFieldDescriptor[]
                {
                    new BeltaraAttributeValueStdMpcpRxRegister_ValueFieldDescriptor(),
                };
        }
    }
}
