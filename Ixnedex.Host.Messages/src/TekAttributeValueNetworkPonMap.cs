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
        /// Class representing a TekAttributeValueDynLearnAgeLimit
        /// </summary>
        public class TekAttributeValueDynLearnAgeLimit : TekAttributeValueBase, IEquatable<TekAttributeValueDynLearnAgeLimit>
        {
            /// <summary>
            /// Age limit is a 16-bit unsigned value and packs to exactly 2 bytes.
            /// </summary>
            private ushort ageLimit;

            /// <summary>
            /// Initializes a new instance of the TekAttributeValueDynLearnAgeLimit class.
            /// </summary>
            public TekAttributeValueDynLearnAgeLimit()
            {
                this.ageLimit = 0;

                // Fixes the classifier at construction; the overridden Leaf setter rejects any
                // other value.
                base.Leaf = TekLeafAttribute.DynLearnAgeLimit;
            }

            /// <summary>
            /// Initializes a new instance of the TekAttributeValueDynLearnAgeLimit class.
            /// </summary>
            /// <param name="ageLimit">Initial value of the AgeLimit property.</param>
            public TekAttributeValueDynLearnAgeLimit(ushort ageLimit)
                : this()
            {
                // Goes through the property so a non-zero initial value raises PropertyChanged.
                AgeLimit = ageLimit;
            }

            /// <summary>
            /// Gets or sets AgeLimit
            /// </summary>
            public ushort AgeLimit
            {
                get { return ageLimit; }
                set
                {
                    // Reassigning the current value raises no PropertyChanged event.
                    if (value == AgeLimit)
                        return;

                    this.ageLimit = value;

                    OnPropertyChanged(new PropertyChangedEventArgs("AgeLimit"));
                }
            }

            /// <summary>
            /// Returns true if field AgeLimit will be/was passed when packed/unpacked.
            /// </summary>
            public bool HasAgeLimit { get { if (widthCache >= 128)return false; return true; } }

            /// <summary>
            /// Gets or sets the value of the classifier for this attribute.  
            /// Classifier value cannot be changed         
            /// </summary>
            public override TekLeafAttribute Leaf
            {
                get { return base.Leaf; }

                set
                {
                    // The same classifier is accepted as a no-op; any other value throws.
                    if (value != TekLeafAttribute.DynLearnAgeLimit)
                        throw new MessageFrameworkOperationException("Classifier value cannot be changed from DynLearnAgeLimit");
                }
            }

            /// <summary>
            /// Tests for equality with other attribute value
            /// </summary>
            /// <param name="other">Attribute value to test against</param>
            /// <returns>True if all the fields of the two objects are equal</returns>
            public bool Equals(TekAttributeValueDynLearnAgeLimit other)
            {
                if (object.ReferenceEquals(other, null))
                    return false;

                // Equal only when base fields, AgeLimit and presence flag all match.
                if (base.Equals(other))
                    if (this.AgeLimit.Equals(other.AgeLimit))
                        return this.HasAgeLimit == other.HasAgeLimit;


                return false;
            }

            /// <summary>
            /// Tests for equality with another attribute value 
            /// </summary>
            /// <param name="other">Attribute value to test against</param>
            /// <returns>True if all the fields of the two objects are equal</returns>

            public override bool Equals(TekAttributeValueBase other)
            {
                return ((other != null) && (typeof(TekAttributeValueDynLearnAgeLimit).IsAssignableFrom(other.GetType())) ? Equals((TekAttributeValueDynLearnAgeLimit)other) : false);
            }

            /// <summary>
            /// Writes the structure to the packet
            /// </summary>
            /// <param name="writer">The writer where to store the structure.</param>
            public override void Pack(System.IO.BinaryWriter writer)
            {
                base.Pack(writer);

                // Omitted when widthCache is 128 or more, which makes the packed length 2 bytes
                // shorter.
                if (HasAgeLimit) { writer.Write(AgeLimit); }
            }

            /// <summary>
            /// Creates a clone of the object.  Creates all internal lists, etc.
            /// </summary>
            /// <returns>Clone of the object</returns>
            public TekAttributeValueDynLearnAgeLimit CloneSpecific()
            {
                TekAttributeValueDynLearnAgeLimit ret = new TekAttributeValueDynLearnAgeLimit();
                ret.AgeLimit = AgeLimit;
                return ret;
            }

            /// <summary>
            /// Returns the size in bytes of the structure.
            /// </summary>
            /// <returns>The size in bytes of the structure.</returns>
            protected override int GetSpecificByteLength()
            {
                int returnLength = 0;
                // Must stay in step with Pack: 2 bytes when present, otherwise 0.
                if (HasAgeLimit) { returnLength += 2; }
                return returnLength;
            }

            /// <summary>
            /// Reads the structure from the packet
            /// </summary>
            /// <param name="reader">The reader where to get the structure.</param>
            protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
            {
                // End-of-stream while reading is reported as a MessageUnpackException naming
                // AgeLimit.
                try { if (HasAgeLimit) AgeLimit = reader.ReadUInt16(); } catch (System.Exception) { throw new MessageUnpackException("AgeLimit"); };

                // Bytes past the known fields are kept rather than rejected.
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
        /// Class used by the framework to describe a TekAttributeValueDynLearnAgeLimit
        /// </summary>
        internal class TekAttributeValueDynLearnAgeLimitDescriptor : StructureDescriptor<TekAttributeValueDynLearnAgeLimit>
        {
            /// <summary>
            /// Creates new descriptor of TekAttributeValueDynLearnAgeLimit
            /// </summary>
            public TekAttributeValueDynLearnAgeLimitDescriptor()
                : base("TekAttributeValueDynLearnAgeLimit", "Tek Attribute Value Dyn Learn Age Limit", "", Categories.Misc, null)
            { }

            public override IEnumerable<IFieldDescriptor> GetFields()
            {
                return new IFieldDescriptor[]{
                    new TekAttributeValueDynLearnAgeLimit_AgeLimitFieldDescriptor()
                };
            }
        }
    }

    namespace Oam.Structures
    {
        /// <summary>
        /// Class used by the framework to describe the AgeLimit field of TekAttributeValueDynLearnAgeLimit
        /// </summary>
        internal class TekAttributeValueDynLearnAgeLimit_AgeLimitFieldDescriptor : FieldDescriptor<ushort, TekAttributeValueDynLearnAgeLimit>
        {
            /// <summary>
            /// Creates new descriptor of the AgeLimit field of TekAttributeValueDynLearnAgeLimit
            /// </summary>
            public TekAttributeValueDynLearnAgeLimit_AgeLimitFieldDescriptor()
                : base("AgeLimit", "Age Limit", "")
            { }

            public override ushort GetValue(TekAttributeValueDynLearnAgeLimit parent) { return parent.AgeLimit; }

            public override void SetValue(TekAttributeValueDynLearnAgeLimit parent, ushort value) { parent.AgeLimit = value; }

            public override bool GetHasValue(TekAttributeValueDynLearnAgeLimit parent) { return parent.HasAgeLimit; }
        }
    }
}
