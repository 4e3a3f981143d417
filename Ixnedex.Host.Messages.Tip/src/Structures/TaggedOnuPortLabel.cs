using System;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Represents a label for an ONU port.
    /// </summary>
    public sealed class TaggedOnuPortLabel : TaggedLabelBase, IEquatable<TaggedOnuPortLabel>
    {
        /// <summary>
        /// Never null: it is initialised here and the setter rejects null.
        /// </summary>
        private PortLabel label;

        /// <summary>
        /// Initializes a new instance of the <see cref="TaggedOnuPortLabel"/> class with default property values.
        /// </summary>
        public TaggedOnuPortLabel()
        {
            // A default PortLabel keeps a fresh instance usable.
            this.label = new PortLabel();
            // Must go through the base because the override does not store the tag.
            base.Tag = TaggedLabel.OnuPort;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TaggedOnuPortLabel"/> class with the inputted information.
        /// </summary>
        /// <param name="label">
        /// An initial value for the <see cref="Label"/> property.
        /// </param>
        public TaggedOnuPortLabel(
            PortLabel label)
            : this()
        {
            // Stores the given object without copying it.
            this.Label = label;
        }

        /// <summary>
        /// Gets or sets the ONU port label.
        /// </summary>
        public PortLabel Label
        {
            get
            {
                return this.label;
            }

            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.label = value;
            }
        }

        /// <summary>
        /// Gets the tagged label classifier value for this kind of tagged label.
        /// </summary>
        /// <remarks>
        /// For a given structure, each time, the value will always be the same.
        /// </remarks>
        public override TaggedLabel Tag
        {
            get
            {
                return base.Tag;
            }

            // Only OnuPort is accepted. Any other tag throws.
            set
            {
                if (value != TaggedLabel.OnuPort)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from OnuPort");
                }
            }
        }

        /// <summary>
        /// Returns whether or not this instance is equal to the other instance passed in by value (instead of reference).
        /// </summary>
        /// <param name="other">
        /// The other instance to evaluate against this instance.
        /// </param>
        /// <returns>
        /// True if both instances are of the same type and all properties are equal; false otherwise.
        /// </returns>
        public bool Equals(
            TaggedOnuPortLabel other)
        {
            if (other == null)
            {
                return false;
            }

            // The base part is compared before Label.
            if (base.Equals(other))
            {
                if (this.Label.Equals(other.Label))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns whether or not this instance is equal to the other instance passed in by value (instead of reference).
        /// </summary>
        /// <param name="other">
        /// The other instance to evaluate against this instance.
        /// </param>
        /// <returns>
        /// True if both instances are of the same type and all properties are equal; false otherwise.
        /// </returns>
        public override bool Equals(
            TaggedLabelBase other)
        {
            // Exact-type match only, since the class is sealed.
            return other != null
                && typeof(TaggedOnuPortLabel).IsAssignableFrom(other.GetType())
                && this.Equals((TaggedOnuPortLabel)other);
        }

        /// <summary>
        /// Packs the structure onto the end of the BinaryWriter that is passed in.
        /// </summary>
        /// <param name="writer">
        /// Where to pack the structure.
        /// </param>
        public override void Pack(
            BinaryWriter writer)
        {
            // Base part, then Label, in the order unpacking reads them.
            base.Pack(writer);

            Label.Pack(writer);
        }

        /// <summary>
        /// Creates a copy of this instance with the correct type.
        /// </summary>
        /// <returns>
        /// A copy of this instance.
        /// </returns>
        public TaggedOnuPortLabel CloneSpecific()
        {
            TaggedOnuPortLabel Result = new TaggedOnuPortLabel();

            // The clone gets its own PortLabel.
            Result.Label = this.Label.Clone();

            return Result;
        }

        protected override int GetSpecificByteLength()
        {
            int Result = 0;

            // The length is reported by the PortLabel itself.
            Result += this.Label.GetByteLength(); // Label

            return Result;
        }

        protected override void UnpackClassifiedFields(
            System.IO.BinaryReader reader)
        {
            // Overwrites the existing PortLabel in place.
            this.Label.Unpack(reader);
        }

        /// <summary>
        /// Creates a copy of this instance with the correct type.
        /// </summary>
        /// <returns>
        /// A copy of this instance.
        /// </returns>
        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }
}
