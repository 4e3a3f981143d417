using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages
{
    namespace Oam.Structures
    {
        /// <summary>
        /// Class representing a TekAttributeValueStdMacBcastFramesTxOk
        /// </summary>
        public class TekAttributeValueStdMacBcastFramesTxOk : TekAttributeValueBase, IEquatable<TekAttributeValueStdMacBcastFramesTxOk>
        {
            /// <summary>
            /// Counter stored as an unsigned 64-bit value; it packs to exactly 8 bytes, which
            /// GetSpecificByteLength must match.
            /// </summary>
            private ulong value;

            /// <summary>
            /// Initializes a new instance of the TekAttributeValueStdMacBcastFramesTxOk class.
            /// </summary>
            public TekAttributeValueStdMacBcastFramesTxOk()
            {
                this.value = 0;

                // Fixes the classifier at construction; the overridden Leaf setter below only
                // accepts this same value, so this assignment goes through the base setter.
                base.Leaf = TekLeafAttribute.StdMacBcastFramesTxOk;
            }

            /// <summary>
            /// Initializes a new instance of the TekAttributeValueStdMacBcastFramesTxOk class.
            /// </summary>
            /// <param name="value">Initial value of the Value property.</param>
            public TekAttributeValueStdMacBcastFramesTxOk(ulong value)
                : this()
            {
                // Routed through the property so a non-zero initial value raises PropertyChanged;
                // a zero initial value raises nothing because the field already holds zero.
                Value = value;
            }

            /// <summary>
            /// Gets or sets Value
            /// </summary>
            public ulong Value
            {
                get { return value; }
                set
                {
                    // Setting the current value again is a no-op and raises no PropertyChanged
                    // event.
                    if (value == Value)
                        return;

                    this.value = value;

                    OnPropertyChanged(new PropertyChangedEventArgs("Value"));
                }
            }

            /// <summary>
            /// Returns true if field Value will be/was passed when packed/unpacked.
            /// </summary>
            public bool HasValue { get { if (widthCache >= 128)return false; return true; } }

            /// <summary>
            /// Gets or sets the value of the classifier for this attribute.  
            /// Classifier value cannot be changed         
            /// </summary>
            public override TekLeafAttribute Leaf
            {
                get { return base.Leaf; }

                set
                {
                    // Assigning the same classifier is silently accepted without touching
                    // base.Leaf; any other value throws, so the leaf of this type can never change
                    // after construction.
                    if (value != TekLeafAttribute.StdMacBcastFramesTxOk)
                        throw new MessageFrameworkOperationException("Classifier value cannot be changed from StdMacBcastFramesTxOk");
                }
            }

            /// <summary>
            /// Tests for equality with other attribute value
            /// </summary>
            /// <param name="other">Attribute value to test against</param>
            /// <returns>True if all the fields of the two objects are equal</returns>
            public bool Equals(TekAttributeValueStdMacBcastFramesTxOk other)
            {
                if (object.ReferenceEquals(other, null))
                    return false;

                // Two values are equal only when the base fields, the counter and the presence
                // flag all match; failing any one check falls through to false.
                if (base.Equals(other))
                    if (this.Value.Equals(other.Value))
                        return this.HasValue == other.HasValue;


                return false;
            }

            /// <summary>
            /// Tests for equality with another attribute value 
            /// </summary>
            /// <param name="other">Attribute value to test against</param>
            /// <returns>True if all the fields of the two objects are equal</returns>

            public override bool Equals(TekAttributeValueBase other)
            {
                // Accepts subclasses of this type as candidates, then defers to the typed Equals;
                // null or any other attribute type compares unequal.
                return ((other != null) && (typeof(TekAttributeValueStdMacBcastFramesTxOk).IsAssignableFrom(other.GetType())) ? Equals((TekAttributeValueStdMacBcastFramesTxOk)other) : false);
            }

            /// <summary>
            /// Writes the structure to the packet
            /// </summary>
            /// <param name="writer">The writer where to store the structure.</param>
            public override void Pack(System.IO.BinaryWriter writer)
            {
                // Base fields are written first so the counter follows them in wire order; Unpack
                // reads in the same order.
                base.Pack(writer);

                // The counter is omitted entirely when widthCache is 128 or more, so the packed
                // length drops by 8 bytes in that case.
                if (HasValue) { writer.Write(Value); }
            }

            /// <summary>
            /// Creates a clone of the object.  Creates all internal lists, etc.
            /// </summary>
            /// <returns>Clone of the object</returns>
            public TekAttributeValueStdMacBcastFramesTxOk CloneSpecific()
            {
                // Only Value is copied; the clone starts from a fresh instance, so base-state such
                // as widthCache or unparsed bytes is whatever the constructor leaves.
                TekAttributeValueStdMacBcastFramesTxOk ret = new TekAttributeValueStdMacBcastFramesTxOk();
                ret.Value = Value;
                return ret;
            }

            /// <summary>
            /// Returns the size in bytes of the structure.
            /// </summary>
            /// <returns>The size in bytes of the structure.</returns>
            protected override int GetSpecificByteLength()
            {
                int returnLength = 0;
                // Length must agree with Pack: 8 bytes when the counter is present, 0 otherwise.
                if (HasValue) { returnLength += 8; }
                return returnLength;
            }

            /// <summary>
            /// Reads the structure from the packet
            /// </summary>
            /// <param name="reader">The reader where to get the structure.</param>
            protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
            {
                // A short stream surfaces as MessageUnpackException naming the field, not as the
                // reader's own end-of-stream exception.
                try { if (HasValue) Value = reader.ReadUInt64(); } catch (System.Exception) { throw new MessageUnpackException("Value"); };

                // Whatever follows the known fields is kept as unparsed bytes, so trailing data is
                // never lost or rejected; on an exact-length stream this list is empty.
                unparsedBytes = new List<Byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position))).AsReadOnly();
            }

            /// <summary>
            /// Creates a clone of the object.  Creates all internal lists, etc.
            /// </summary>
            /// <returns>Clone of the object</returns>
            public override object Clone()
            {
                return CloneSpecific();
            }
        }
    }

    namespace Oam.Structures
    {
        /// <summary>
        /// Class used by the framework to describe a TekAttributeValueStdMacBcastFramesTxOk
        /// </summary>
        internal class TekAttributeValueStdMacBcastFramesTxOkDescriptor : StructureDescriptor<TekAttributeValueStdMacBcastFramesTxOk>
        {
            /// <summary>
            /// Creates new descriptor of TekAttributeValueStdMacBcastFramesTxOk
            /// </summary>
            public TekAttributeValueStdMacBcastFramesTxOkDescriptor()
                : base("TekAttributeValueStdMacBcastFramesTxOk", "Tek Attribute Value Std MAC Bcast Frames Tx Ok", "", Categories.Misc, null)
            { }

            public override IEnumerable<IFieldDescriptor> GetFields()
            {
                return new IFieldDescriptor[]{
                    new TekAttributeValueStdMacBcastFramesTxOk_ValueFieldDescriptor()
                };
            }
        }
    }

    namespace Oam.Structures
    {
        /// <summary>
        /// Class used by the framework to describe the Value field of TekAttributeValueStdMacBcastFramesTxOk
        /// </summary>
        internal class TekAttributeValueStdMacBcastFramesTxOk_ValueFieldDescriptor : FieldDescriptor<ulong, TekAttributeValueStdMacBcastFramesTxOk>
        {
            /// <summary>
            /// Creates new descriptor of the Value field of TekAttributeValueStdMacBcastFramesTxOk
            /// </summary>
            public TekAttributeValueStdMacBcastFramesTxOk_ValueFieldDescriptor()
                : base("Value", "Value", "")
            { }

            public override ulong GetValue(TekAttributeValueStdMacBcastFramesTxOk parent) { return parent.Value; }

            public override void SetValue(TekAttributeValueStdMacBcastFramesTxOk parent, ulong value) { parent.Value = value; }

            public override bool GetHasValue(TekAttributeValueStdMacBcastFramesTxOk parent) { return parent.HasValue; }
        }
    }
}
