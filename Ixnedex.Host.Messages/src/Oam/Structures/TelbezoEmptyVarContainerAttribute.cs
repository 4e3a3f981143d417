/*
 * Models an attribute-branch empty variable container that holds a leaf code and an error code,
 * and moves it to and from a binary stream. The constructor fixes the branch classifier to
 * Attribute, and the Branch override rejects any other value after that. Pack writes the base
 * part, then the two-byte leaf and the one-byte error. GetSpecificByteLength counts the same three
 * bytes, and UnpackClassifiedFields reads them back in the same order. The descriptor classes
 * expose Leaf and Error to the message framework by name, reading and writing through the public
 * properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utilities;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary />
    public class TelbezoEmptyVarContainerAttribute : TelbezoEmptyVarContainerBase, IEquatable<TelbezoEmptyVarContainerAttribute>
    {
        // In TELBEZO Empty Var Container Attribute

        private VarLeafAttribute leaf;
        private OamErrorCode error;

        /// <summary>
        /// Constructs a new instance
        /// </summary>
        public TelbezoEmptyVarContainerAttribute()
        {
            //In TELBEZO Empty Var Container Attribute
            this.leaf = default(VarLeafAttribute);
            // Both fields are assigned directly rather than through the properties, so
            // construction raises no property-changed events.
            this.error = default(OamErrorCode);

            // The classifier is written to the base property directly because the overriding
            // Branch setter below only validates its argument and never stores it.
            base.Branch = TelbezoBranch.Attribute;
        }

        /// <summary>
        /// Constructs a new instance using the provided values
        /// </summary>
        /// <param name="leaf">
        /// <inheritdoc cref="Leaf" path="description" />
        /// </param>
        /// <param name="error">
        /// <inheritdoc cref="Error" path="description" />
        /// </param>
        public TelbezoEmptyVarContainerAttribute(VarLeafAttribute leaf, OamErrorCode error)
            : this()
        {
            // Assigning through the properties after this() runs their change checks, raising an
            // event for each value that differs from the default.
            this.Leaf = leaf;
            this.Error = error;
        }

        public VarLeafAttribute Leaf
        {
            get
            {
                return this.leaf;
            }
            set
            {
                // An unchanged value returns early, so listeners are notified only of real
                // changes.
                if (value == this.Leaf)
                    return;

                this.leaf = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
            }
        }

        public OamErrorCode Error
        {
            get
            {
                return this.error;
            }
            set
            {
                if (value == this.Error)
                    return;

                this.error = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Error"));
            }
        }

        public override TelbezoBranch Branch
        {
            get
            {
                return base.Branch;
            }
            set
            {
                // Setting Attribute again is accepted and does nothing; any other value throws, so
                // the branch stays fixed for the life of the instance.
                if (value != TelbezoBranch.Attribute)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from " + TelbezoBranch.Attribute);
            }
        }

        /// <inheritdoc />
        public bool Equals(TelbezoEmptyVarContainerAttribute other)
        {
            if (other == null) return false;
            // Check for equal fields
            return
                base.Equals(other) &&
                this.Leaf.Equals(other.Leaf) &&
                this.Error.Equals(other.Error);
        }

        /// <inheritdoc />
        public override bool Equals(TelbezoEmptyVarContainerBase other)
        {
            // IsAssignableFrom accepts this type and any subclass, then defers to the typed
            // Equals, which also compares the base part.
            return other != null && typeof(TelbezoEmptyVarContainerAttribute).IsAssignableFrom(other.GetType()) && this.Equals((TelbezoEmptyVarContainerAttribute)other);
        }

        /// <inheritdoc />
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);

            // Leaf takes two bytes and Error one, in BinaryWriter's little-endian order; this
            // layout must stay in step with GetSpecificByteLength and UnpackClassifiedFields.
            writer.Write((ushort)this.Leaf);
            writer.Write((byte)this.Error);
        }

        /// <summary>
        /// Performs a deep clone on this instance
        /// </summary>
        /// <returns>The cloned instance</returns>
        public TelbezoEmptyVarContainerAttribute CloneSpecific()
        {
            // The new instance already carries the Attribute branch from its constructor, so only
            // the two payload values need copying.
            TelbezoEmptyVarContainerAttribute result = new TelbezoEmptyVarContainerAttribute();
            result.Leaf = this.Leaf;
            result.Error = this.Error;
            return result;
        }

        /// <inheritdoc />
        protected override int GetSpecificByteLength()
        {
            int result = 0;
            // In TELBEZO Empty Var Container Attribute
            result += 2;
            // Two bytes for the leaf plus one for the error give 3 specific bytes.
            result++;
            return result;
        }

        /// <inheritdoc />
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            //In TELBEZO Empty Var Container Attribute

            try
            {
                // Reads follow Pack's order; any failure here, including a stream that ends early,
                // is rethrown as a MessageUnpackException that names the field that could not be
                // read.
                this.Leaf = (VarLeafAttribute)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Leaf");
            }
            try
            {
                this.Error = (OamErrorCode)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Error");
            }
        }

        /// <inheritdoc />
        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }

    // FD Class for TelbezoEmptyVarContainerAttribute
    internal class TelbezoEmptyVarContainerAttributeDescriptor : StructureDescriptor<TelbezoEmptyVarContainerAttribute>
    {
        public TelbezoEmptyVarContainerAttributeDescriptor()
            : base("TelbezoEmptyVarContainerAttribute", "TELBEZO Empty Var Container Attribute", "", Categories.Misc, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Entering fields of containing structure and substructures
            yield return new TelbezoEmptyVarContainerAttribute_LeafFieldDescriptor();
            // Fields are yielded in the order they appear on the wire.
            yield return new TelbezoEmptyVarContainerAttribute_ErrorFieldDescriptor();
            // Exiting substructures
        }
    }
    // Field Descriptors for TelbezoEmptyVarContainerAttribute
    internal class TelbezoEmptyVarContainerAttribute_LeafFieldDescriptor : FieldDescriptor<VarLeafAttribute, TelbezoEmptyVarContainerAttribute>
    {
        public TelbezoEmptyVarContainerAttribute_LeafFieldDescriptor()
            : base("Leaf", "Leaf", "")
        {
        }

        public override VarLeafAttribute GetValue(TelbezoEmptyVarContainerAttribute parent)
        {
            return parent.Leaf;
        }

        public override void SetValue(TelbezoEmptyVarContainerAttribute parent, VarLeafAttribute value)
        {
            // Setting through the property keeps its change check and notification.
            parent.Leaf = value;
        }
    }
    internal class TelbezoEmptyVarContainerAttribute_ErrorFieldDescriptor : FieldDescriptor<OamErrorCode, TelbezoEmptyVarContainerAttribute>
    {
        public TelbezoEmptyVarContainerAttribute_ErrorFieldDescriptor()
            : base("Error", "Error", "")
        {
        }

        public override OamErrorCode GetValue(TelbezoEmptyVarContainerAttribute parent)
        {
            return parent.Error;
        }

        public override void SetValue(TelbezoEmptyVarContainerAttribute parent, OamErrorCode value)
        {
            parent.Error = value;
        }
    }
}
