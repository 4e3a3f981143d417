using System;
using System.ComponentModel;
using System.IO;
using System.Collections.ObjectModel;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region BeltaraAttributeValueStdMpcpTxRegRequest


    /// <summary>
    /// Value data for a StdMpcpTxRegRequest attribute.
    /// </summary>
    public class BeltaraAttributeValueStdMpcpTxRegRequest : BeltaraAttributeValueBase, IEquatable<BeltaraAttributeValueStdMpcpTxRegRequest>
    {
        /// <summary>
        /// Holds the counter as a 64-bit value, which is written as 8 bytes only when HasValue is
        /// true.
        /// </summary>
        ulong value;
        /// <summary>
        /// Initializes a new instance of <see cref="BeltaraAttributeValueStdMpcpTxRegRequest"/>
        /// </summary>
        public BeltaraAttributeValueStdMpcpTxRegRequest()
            : base()
        {
            value = 0;
            // The base setter is used because the override refuses any write.
            base.Leaf = BeltaraLeafAttribute.StdMpcpTxRegRequest;
        }

        public BeltaraAttributeValueStdMpcpTxRegRequest(ulong value)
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
        /// Indicates if optional field Value is contained within <see cref="BeltaraAttributeValueStdMpcpTxRegRequest" />
        /// </summary>
        public bool HasValue
        {
            get
            {
                // A widthCache of 128 or more means the field is absent, so Pack, Unpack and
                // GetSpecificByteLength all skip the 8 bytes. For example, a width of 128 gives a
                // specific length of 0.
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
        /// <remarks>Getter returns StdMpcpTxRegRequest.</remarks>
        /// <exception cref="MessageFrameworkOperationException">When set to any value other than StdMpcpTxRegRequest.</exception>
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
                if (value != BeltaraLeafAttribute.StdMpcpTxRegRequest)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from StdMpcpTxRegRequest");
                }
            }
        }
        public bool Equals(BeltaraAttributeValueStdMpcpTxRegRequest other)
        {
            if ((object)other == null) { return false; }
            return base.Equals(other) &&
            Value.Equals(other.Value) &&
            HasValue == other.HasValue;
        }

        public override bool Equals(BeltaraAttributeValueBase other)
        {
            if ((object)other == null) { return false; }
            if (!typeof(BeltaraAttributeValueStdMpcpTxRegRequest).IsAssignableFrom(other.GetType())) { return false; }
            return Equals((BeltaraAttributeValueStdMpcpTxRegRequest)other);

        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // Must match the check in Unpack and GetSpecificByteLength, or the packed length will
            // be wrong.
            if (HasValue)
            {
                writer.Write(Value);
            }
        }

        /// <summary>
        /// Creates a clone of this instance.
        /// </summary>
        /// <returns>A reference to the clone instance.</returns>
        public new BeltaraAttributeValueStdMpcpTxRegRequest CloneSpecific()
        {
            var clone = new BeltaraAttributeValueStdMpcpTxRegRequest();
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
                    // Any read failure, such as a stream shorter than 8 bytes, is reported under
                    // the name "Value".
                    Value = reader.ReadUInt64();
                }

            }
            catch (Exception)
            {
                throw new MessageUnpackException("Value");
            }
            // Every byte left in the stream is kept as unparsed. This assumes the stream ends
            // where this attribute ends.
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));

        }

        public override object Clone()
        {
            return CloneSpecific();
        }

    }
    #endregion

    #region BeltaraAttributeValueStdMpcpTxRegRequestDescriptor

    /// <summary>
    /// Describes the fields of a StdMpcpTxRegRequest attribute.
    /// </summary>
    internal class BeltaraAttributeValueStdMpcpTxRegRequestDescriptor
        : StructureDescriptor<BeltaraAttributeValueStdMpcpTxRegRequest>
    {
        /// <summary>
        /// Initializes a new instance of <see cref="BeltaraAttributeValueStdMpcpTxRegRequestDescriptor"/>
        /// </summary>
        public BeltaraAttributeValueStdMpcpTxRegRequestDescriptor()
            : base(
                "BeltaraAttributeValueStdMpcpTxRegRequest",
                "Beltara Attribute Value Std Mpcp Tx Reg Request",
                "",
                Categories.Misc)
        { }

        /// <summary>
        /// The fields of StdMpcpTxRegRequest
        /// </summary>
        /// <returns>The collection of fields describing the BeltaraAttributeValueStdMpcpTxRegRequest attribute.</returns>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]{
                new BeltaraAttributeValueStdMpcpTxRegRequest_ValueFieldDescriptor(),
            };
        }
    }
    #endregion
    #region BeltaraAttributeValueStdMpcpTxRegRequest_ValueFieldDescriptor

    /// <summary>
    /// Describes the Value field of <see cref="BeltaraAttributeValueStdMpcpTxRegRequest"/>.
    /// </summary>
    internal class BeltaraAttributeValueStdMpcpTxRegRequest_ValueFieldDescriptor
        : FieldDescriptor<ulong, BeltaraAttributeValueStdMpcpTxRegRequest>
    {
        /// <summary>
        /// Initializes a new instance of <see cref="BeltaraAttributeValueStdMpcpTxRegRequest_ValueFieldDescriptor"/>.
        /// </summary>
        public BeltaraAttributeValueStdMpcpTxRegRequest_ValueFieldDescriptor()
            : base("Value", "Value", "")
        { }

        /// <summary>
        /// Retrieves the value the referenced instance.
        /// </summary>
        /// <param name="parent">The instance to retrieve the value from.</param>
        /// <returns>The value of the field this descriptor describes.</returns>
        public override ulong GetValue(BeltaraAttributeValueStdMpcpTxRegRequest parent)
        {
            return parent.Value;
        }

        /// <summary>
        /// Assigns the field define by this descriptor the value supplied always succeeds.
        /// </summary>
        /// <param name="parent">The instance for the field this descriptor describes.</param>
        /// <param name="value">The value to assign to the field this descriptor describes in the referenced instance.</param>
        public override void SetValue(BeltaraAttributeValueStdMpcpTxRegRequest parent, ulong value)
        {
            parent.Value = value;
        }
        /// <summary>
        /// Retrieves a value indicating if the field this descriptor describes is defined in <paramref name="parent"/>.
        /// </summary>
        /// <param name="parent">The instance to check for the field described by this descriptor.</param>
        /// <returns>true when the described field is defined in <paramref name="parent"/>; otherwise, false.</returns>
        public override bool GetHasValue(BeltaraAttributeValueStdMpcpTxRegRequest parent)
        {
            return parent.HasValue;
        }
    }
    #endregion
}
