using System;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Represents a label for an Olt port.
    /// </summary>
    public sealed class TaggedOltPortLabel : TaggedLabelBase, IEquatable<TaggedOltPortLabel>
    {
        /// <summary>
        /// Never null: it is set here and the setter rejects null. Equals, Pack and the length
        /// calculation rely on that.
        /// </summary>
        private PortLabel label;

        /// <summary>
        /// Initializes a new instance of the <see cref="TaggedOltPortLabel"/> class with default property values.
        /// </summary>
        public TaggedOltPortLabel()
        {
            // A default PortLabel is created so that Label is usable before any value is set or
            // unpacked.
            this.label = new PortLabel();
            // Goes to the base setter because the override's setter stores nothing.
            base.Tag = TaggedLabel.OltPort;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TaggedOltPortLabel"/> class with the inputted information.
        /// </summary>
        /// <param name="label">
        /// An initial value for the <see cref="Label"/> property.
        /// </param>
        public TaggedOltPortLabel(
            PortLabel label)
            : this()
        {
            // Keeps the caller's object rather than a copy, so later changes to it show up here.
            this.Label = label;
        }

        /// <summary>
        /// Gets or sets the Olt port label.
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

            // Any tag other than OltPort throws. Assigning OltPort is accepted and changes
            // nothing.
            set
            {
                if (value != TaggedLabel.OltPort)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from OltPort");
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
            TaggedOltPortLabel other)
        {
            // The base part must match before Label equality is consulted.
            if (other == null)
            {
                return false;
            }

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
            // The type test is exact because the class is sealed.
            return other != null
                && typeof(TaggedOltPortLabel).IsAssignableFrom(other.GetType())
                && this.Equals((TaggedOltPortLabel)other);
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
            // Base part first, then Label. Unpacking expects this same order.
            base.Pack(writer);

            Label.Pack(writer);
        }

        /// <summary>
        /// Creates a copy of this instance with the correct type.
        /// </summary>
        /// <returns>
        /// A copy of this instance.
        /// </returns>
        public TaggedOltPortLabel CloneSpecific()
        {
            TaggedOltPortLabel Result = new TaggedOltPortLabel();

            // Label is cloned so that the copy and the original do not share one PortLabel.
            Result.Label = this.Label.Clone();

            return Result;
        }

        protected override int GetSpecificByteLength()
        {
            int Result = 0;

            // The size comes from the label itself, since PortLabel decides its own length.
            Result += this.Label.GetByteLength(); // Label

            return Result;
        }

        protected override void UnpackClassifiedFields(
            System.IO.BinaryReader reader)
        {
            // Fills the current Label object in place. Any object the caller passed in earlier is
            // overwritten.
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
