using System;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Represents an ONU.
    /// </summary>
    public sealed class TaggedOnuLabel : TaggedLabelBase, IEquatable<TaggedOnuLabel>
    {
        /// <summary>
        /// Never null: it is initialised here and the setter rejects null.
        /// </summary>
        private MacAddress label;

        /// <summary>
        /// Initializes a new instance of the <see cref="TaggedOnuLabel"/> class with default property values.
        /// </summary>
        public TaggedOnuLabel()
        {
            // A default MacAddress lets a fresh instance pack and compare before a value is set.
            this.label = new MacAddress();
            // The base setter is used since the override does not store.
            base.Tag = TaggedLabel.Onu;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TaggedOnuLabel"/> class with the inputted information.
        /// </summary>
        /// <param name="label">
        /// An initial value for the <see cref="Label"/> property.
        /// </param>
        public TaggedOnuLabel(
            MacAddress label)
            : this()
        {
            // Keeps the caller's MacAddress object without copying it.
            this.Label = label;
        }

        /// <summary>
        /// Gets or sets the ONU label.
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

            // Any tag but Onu throws, which keeps the classifier fixed for this type.
            set
            {
                if (value != TaggedLabel.Onu)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Onu");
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
            TaggedOnuLabel other)
        {
            if (other == null)
            {
                return false;
            }

            // The base part must match first, then Label.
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
            // The class is sealed, so only a TaggedOnuLabel can compare equal.
            return other != null
                && typeof(TaggedOnuLabel).IsAssignableFrom(other.GetType())
                && this.Equals((TaggedOnuLabel)other);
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
            // Base part first, then the 6-byte address.
            base.Pack(writer);

            Label.Pack(writer);
        }

        /// <summary>
        /// Creates a copy of this instance with the correct type.
        /// </summary>
        /// <returns>
        /// A copy of this instance.
        /// </returns>
        public TaggedOnuLabel CloneSpecific()
        {
            TaggedOnuLabel Result = new TaggedOnuLabel();

            // The address is cloned so that the copy does not share it.
            Result.Label = this.Label.Clone();

            return Result;
        }

        protected override int GetSpecificByteLength()
        {
            int Result = 0;

            // A fixed 6 bytes, the length of a MAC address. This must match what Label.Pack
            // writes.
            Result += 6; // Label

            return Result;
        }

        protected override void UnpackClassifiedFields(
            System.IO.BinaryReader reader)
        {
            // Reads into the existing MacAddress object in place.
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
