using System;
using System.ComponentModel;
using System.IO;
using System.Collections.ObjectModel;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region BeltaraAttributeValueStdMacMcastFramesTxOk

    /// <summary>
    /// Value data for a StdMacMcastFramesTxOk attribute.
    /// </summary>
    public class BeltaraAttributeValueStdMacMcastFramesTxOk : BeltaraAttributeValueBase, IEquatable<BeltaraAttributeValueStdMacMcastFramesTxOk>
    {
        /// <summary>
        /// Holds the counter as a 64-bit value, which is written as 8 bytes only when HasValue is
        /// true.
        /// </summary>
        ulong value;
        /// <summary>
        /// Initializes a new instance of <see cref="BeltaraAttributeValueStdMacMcastFramesTxOk"/>
        /// </summary>
        public BeltaraAttributeValueStdMacMcastFramesTxOk()
            : base()
        {
            value = 0;
            // The base setter is used because the override refuses any write.
            base.Leaf = BeltaraLeafAttribute.StdMacMcastFramesTxOk;
        }

        public BeltaraAttributeValueStdMacMcastFramesTxOk(ulong value)
            : this()
        {
            Value = value;
        }


        /// <summary>
        /// Value
        /// </summary>
        public ulong Value
        {
            get
            {
                return value;
            }
            set
            {
                if (value == Value) { return; }
                this.value = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Value"));
            }
        }

        /// <summary>
        /// Indicates if optional field Value is contained within <see cref="BeltaraAttributeValueStdMacMcastFramesTxOk" />
        /// </summary>
        public bool HasValue
        {
            get
            {
                // A widthCache of 128 or more marks the field as absent. Then nothing is packed or
                // read for it, and its length counts as 0 instead of 8.
                if (widthCache >= 128)
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Indicates the fields in this specialized instance and the fields in the base type instance describe the same type of object.
        /// </summary>
        /// <remarks>Getter returns StdMacMcastFramesTxOk.</remarks>
        /// <exception cref="MessageFrameworkOperationException">When set to any value other than StdMacMcastFramesTxOk.</exception>
        public override BeltaraLeafAttribute Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // The leaf is fixed for this type. Setting the same leaf again is a no-op, and any
                // other leaf throws.
                if (value != BeltaraLeafAttribute.StdMacMcastFramesTxOk)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from StdMacMcastFramesTxOk");
                }
            }
        }
        public bool Equals(BeltaraAttributeValueStdMacMcastFramesTxOk other)
        {
            if ((object)other == null) { return false; }
            return base.Equals(other) &&
            Value.Equals(other.Value) &&
            HasValue == other.HasValue;
        }

        public override bool Equals(BeltaraAttributeValueBase other)
        {
            if ((object)other == null) { return false; }
            if (!typeof(BeltaraAttributeValueStdMacMcastFramesTxOk).IsAssignableFrom(other.GetType())) { return false; }
            return Equals((BeltaraAttributeValueStdMacMcastFramesTxOk)other);

        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // Must stay in step with Unpack and GetSpecificByteLength.
            if (HasValue)
            {
                writer.Write(Value);
            }
        }

        /// <summary>
        /// Creates a clone of this instance.
        /// </summary>
        /// <returns>A reference to the clone instance.</returns>
        public new BeltaraAttributeValueStdMacMcastFramesTxOk CloneSpecific()
        {
            var clone = new BeltaraAttributeValueStdMacMcastFramesTxOk();
            // Value, widthCache and the unparsed bytes are copied, so the clone's HasValue matches this instance.
            clone.Value = Value;
            clone.widthCache = widthCache;
            clone.unparsedBytes = unparsedBytes;
            return clone;
        }

        protected override int GetSpecificByteLength()
        {
            var length = 0;
            if (HasValue) { length += sizeof(ulong); } 
            return length;
        }
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                if (HasValue)
                {
                    // Any read failure is reported under the name "Value".
                    Value = reader.ReadUInt64();
                }

            }
            catch (Exception)
            {
                throw new MessageUnpackException("Value");
            }
            // Keeps whatever follows in the stream as unparsed bytes, so this attribute is
            // expected to be last.
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));

        }

        public override object Clone()
        {
            return CloneSpecific();
        }

    }
    #endregion

    #region BeltaraAttributeValueStdMacMcastFramesTxOkDescriptor

    /// <summary>
    /// Describes the fields of a StdMacMcastFramesTxOk attribute.
    /// </summary>
    internal class BeltaraAttributeValueStdMacMcastFramesTxOkDescriptor
        : StructureDescriptor<BeltaraAttributeValueStdMacMcastFramesTxOk>
    {
        /// <summary>
        /// Initializes a new instance of <see cref="BeltaraAttributeValueStdMacMcastFramesTxOkDescriptor"/>
        /// </summary>
        public BeltaraAttributeValueStdMacMcastFramesTxOkDescriptor()
            : base(
                "BeltaraAttributeValueStdMacMcastFramesTxOk",
                "Beltara Attribute Value Std MAC Mcast Frames Tx Ok",
                "",
                Categories.Misc)
        { }

        /// <summary>
        /// The fields of StdMacMcastFramesTxOk
        /// </summary>
        /// <returns>The collection of fields describing the BeltaraAttributeValueStdMacMcastFramesTxOk attribute.</returns>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]{
                new BeltaraAttributeValueStdMacMcastFramesTxOk_ValueFieldDescriptor(),
            };
        }
    }
    #endregion
    #region BeltaraAttributeValueStdMacMcastFramesTxOk_ValueFieldDescriptor

    /// <summary>
    /// Describes the Value field of <see cref="BeltaraAttributeValueStdMacMcastFramesTxOk"/>.
    /// </summary>
    internal class BeltaraAttributeValueStdMacMcastFramesTxOk_ValueFieldDescriptor
        : FieldDescriptor<ulong, BeltaraAttributeValueStdMacMcastFramesTxOk>
    {
        /// <summary>
        /// Initializes a new instance of <see cref="BeltaraAttributeValueStdMacMcastFramesTxOk_ValueFieldDescriptor"/>.
        /// </summary>
        public BeltaraAttributeValueStdMacMcastFramesTxOk_ValueFieldDescriptor()
            : base("Value", "Value", "")
        { }

        /// <summary>
        /// Retrieves the value the referenced instance.
        /// </summary>
        /// <param name="parent">The instance to retrieve the value from.</param>
        /// <returns>The value of the field this descriptor describes.</returns>
        public override ulong GetValue(BeltaraAttributeValueStdMacMcastFramesTxOk parent)
        {
            return parent.Value;
        }

        /// <summary>
        /// Assigns the field define by this descriptor the value supplied always succeeds.
        /// </summary>
        /// <param name="parent">The instance for the field this descriptor describes.</param>
        /// <param name="value">The value to assign to the field this descriptor describes in the referenced instance.</param>
        public override void SetValue(BeltaraAttributeValueStdMacMcastFramesTxOk parent, ulong value)
        {
            parent.Value = value;
        }
        /// <summary>
        /// Retrieves a value indicating if the field this descriptor describes is defined in <paramref name="parent"/>.
        /// </summary>
        /// <param name="parent">The instance to check for the field described by this descriptor.</param>
        /// <returns>true when the described field is defined in <paramref name="parent"/>; otherwise, false.</returns>
        public override bool GetHasValue(BeltaraAttributeValueStdMacMcastFramesTxOk parent)
        {
            return parent.HasValue;
        }
    }
    #endregion
}
