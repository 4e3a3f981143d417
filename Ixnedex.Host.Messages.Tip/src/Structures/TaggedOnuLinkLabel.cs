using System;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Represents an ONU link.
    /// </summary>
    public sealed class TaggedOnuLinkLabel : TaggedLabelBase, IEquatable<TaggedOnuLinkLabel>
    {
        /// <summary>
        /// Never null: it is initialised here and the setter rejects null.
        /// </summary>
        private MacAddress label;

        /// <summary>
        /// Initializes a new instance of the <see cref="TaggedOnuLinkLabel"/> class with default property values.
        /// </summary>
        public TaggedOnuLinkLabel()
        {
            // A default address keeps a fresh instance usable for packing and Equals.
            this.label = new MacAddress();
            // Set through the base because the override setter stores nothing.
            base.Tag = TaggedLabel.OnuLink;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TaggedOnuLinkLabel"/> class with the inputted information.
        /// </summary>
        /// <param name="label">
        /// An initial value for the <see cref="Label"/> property.
        /// </param>
        public TaggedOnuLinkLabel(
            MacAddress label)
            : this()
        {
            // Stores the given address object as is.
            this.Label = label;
        }

        /// <summary>
        /// Gets or sets the label for the ONU that owns this link.
        /// </summary>
        public MacAddress Label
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

            // Only OnuLink is accepted. Any other tag throws.
            set
            {
                if (value != TaggedLabel.OnuLink)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from OnuLink");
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
            TaggedOnuLinkLabel other)
        {
            if (other == null)
            {
                return false;
            }

            // The base part is compared first, then the address.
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
                && typeof(TaggedOnuLinkLabel).IsAssignableFrom(other.GetType())
                && this.Equals((TaggedOnuLinkLabel)other);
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
            // Base part, then the address, in the order unpacking expects.
            base.Pack(writer);

            Label.Pack(writer);
        }

        /// <summary>
        /// Creates a copy of this instance with the correct type.
        /// </summary>
        /// <returns>
        /// A copy of this instance.
        /// </returns>
        public TaggedOnuLinkLabel CloneSpecific()
        {
            TaggedOnuLinkLabel Result = new TaggedOnuLinkLabel();

            // The clone does not share the address with the original.
            Result.Label = this.Label.Clone();

            return Result;
        }

        protected override int GetSpecificByteLength()
        {
            int Result = 0;

            // A fixed 6 bytes for the MAC address. This must agree with Label.Pack.
            Result += 6; // Label

            return Result;
        }

        protected override void UnpackClassifiedFields(
            System.IO.BinaryReader reader)
        {
            // Overwrites the existing address object in place.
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
