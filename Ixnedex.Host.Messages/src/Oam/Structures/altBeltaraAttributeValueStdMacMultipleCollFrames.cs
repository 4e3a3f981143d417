using System;
using System.ComponentModel;
using System.IO;
using System.Collections.ObjectModel;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region BeltaraAttributeValueStdMacMultipleCollFrames

    /// <summary>
    /// Value data for a StdMacMultipleCollFrames attribute.
    /// </summary>
    public class BeltaraAttributeValueStdMacMultipleCollFrames : BeltaraAttributeValueBase, IEquatable<BeltaraAttributeValueStdMacMultipleCollFrames>
    {
        /// <summary>
        /// Holds the counter as a 64-bit value, which is written as 8 bytes only when HasValue is
        /// true.
        /// </summary>
        ulong value;
        /// <summary>
        /// Initializes a new instance of <see cref="BeltaraAttributeValueStdMacMultipleCollFrames"/>
        /// </summary>
        public BeltaraAttributeValueStdMacMultipleCollFrames()
            : base()
        {
            value = 0;
            // The base setter is used because the override refuses any write.
            base.Leaf = BeltaraLeafAttribute.StdMacMultipleCollFrames;
        }

        public BeltaraAttributeValueStdMacMultipleCollFrames(ulong value)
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
        /// Indicates if optional field Value is contained within <see cref="BeltaraAttributeValueStdMacMultipleCollFrames" />
        /// </summary>
        public bool HasValue
        {
            get
            {
                // A widthCache of 128 or more means the field is absent, so no 8 bytes are read or
                // written. For example, a width of 130 gives a specific length of 0, and 4 gives
                // 8.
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
        /// <remarks>Getter returns StdMacMultipleCollFrames.</remarks>
        /// <exception cref="MessageFrameworkOperationException">When set to any value other than StdMacMultipleCollFrames.</exception>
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
                if (value != BeltaraLeafAttribute.StdMacMultipleCollFrames)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from StdMacMultipleCollFrames");
                }
            }
        }
        public bool Equals(BeltaraAttributeValueStdMacMultipleCollFrames other)
        {
            if ((object)other == null) { return false; }
            return base.Equals(other) &&
            Value.Equals(other.Value) &&
            HasValue == other.HasValue;
        }

        public override bool Equals(BeltaraAttributeValueBase other)
        {
            if ((object)other == null) { return false; }
            if (!typeof(BeltaraAttributeValueStdMacMultipleCollFrames).IsAssignableFrom(other.GetType())) { return false; }
            return Equals((BeltaraAttributeValueStdMacMultipleCollFrames)other);

        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // Must match Unpack and GetSpecificByteLength so that the lengths agree.
            if (HasValue)
            {
                writer.Write(Value);
            }
        }

        /// <summary>
        /// Creates a clone of this instance.
        /// </summary>
        /// <returns>A reference to the clone instance.</returns>
        public new BeltaraAttributeValueStdMacMultipleCollFrames CloneSpecific()
        {
            var clone = new BeltaraAttributeValueStdMacMultipleCollFrames();
            // Only Value is copied, so the clone's HasValue comes from its own widthCache.
            clone.Value = Value;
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
                    // A short stream makes the read throw, and that failure is reported as
                    // "Value".
                    Value = reader.ReadUInt64();
                }

            }
            catch (Exception)
            {
                throw new MessageUnpackException("Value");
            }
            // Takes all the remaining bytes of the stream as unparsed, which assumes this
            // attribute ends the stream.
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));

        }

        public override object Clone()
        {
            return CloneSpecific();
        }

    }
    #endregion

    #region BeltaraAttributeValueStdMacMultipleCollFramesDescriptor

    /// <summary>
    /// Describes the fields of a StdMacMultipleCollFrames attribute.
    /// </summary>
    internal class BeltaraAttributeValueStdMacMultipleCollFramesDescriptor
        : StructureDescriptor<BeltaraAttributeValueStdMacMultipleCollFrames>
    {
        /// <summary>
        /// Initializes a new instance of <see cref="BeltaraAttributeValueStdMacMultipleCollFramesDescriptor"/>
        /// </summary>
        public BeltaraAttributeValueStdMacMultipleCollFramesDescriptor()
            : base(
                "BeltaraAttributeValueStdMacMultipleCollFrames",
                "Beltara Attribute Value Std MAC Multiple Coll Frames",
                "",
                Categories.Misc)
        { }

        /// <summary>
        /// The fields of StdMacMultipleCollFrames
        /// </summary>
        /// <returns>The collection of fields describing the BeltaraAttributeValueStdMacMultipleCollFrames attribute.</returns>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]{
                new BeltaraAttributeValueStdMacMultipleCollFrames_ValueFieldDescriptor(),
            };
        }
    }
    #endregion
    #region BeltaraAttributeValueStdMacMultipleCollFrames_ValueFieldDescriptor

    /// <summary>
    /// Describes the Value field of <see cref="BeltaraAttributeValueStdMacMultipleCollFrames"/>.
    /// </summary>
    internal class BeltaraAttributeValueStdMacMultipleCollFrames_ValueFieldDescriptor
        : FieldDescriptor<ulong, BeltaraAttributeValueStdMacMultipleCollFrames>
    {
        /// <summary>
        /// Initializes a new instance of <see cref="BeltaraAttributeValueStdMacMultipleCollFrames_ValueFieldDescriptor"/>.
        /// </summary>
        public BeltaraAttributeValueStdMacMultipleCollFrames_ValueFieldDescriptor()
            : base("Value", "Value", "")
        { }

        /// <summary>
        /// Retrieves the value the referenced instance.
        /// </summary>
        /// <param name="parent">The instance to retrieve the value from.</param>
        /// <returns>The value of the field this descriptor describes.</returns>
        public override ulong GetValue(BeltaraAttributeValueStdMacMultipleCollFrames parent)
        {
            return parent.Value;
        }

        /// <summary>
        /// Assigns the field define by this descriptor the value supplied always succeeds.
        /// </summary>
        /// <param name="parent">The instance for the field this descriptor describes.</param>
        /// <param name="value">The value to assign to the field this descriptor describes in the referenced instance.</param>
        public override void SetValue(BeltaraAttributeValueStdMacMultipleCollFrames parent, ulong value)
        {
            parent.Value = value;
        }
        /// <summary>
        /// Retrieves a value indicating if the field this descriptor describes is defined in <paramref name="parent"/>.
        /// </summary>
        /// <param name="parent">The instance to check for the field described by this descriptor.</param>
        /// <returns>true when the described field is defined in <paramref name="parent"/>; otherwise, false.</returns>
        public override bool GetHasValue(BeltaraAttributeValueStdMacMultipleCollFrames parent)
        {
            return parent.HasValue;
        }
    }
    #endregion
}
