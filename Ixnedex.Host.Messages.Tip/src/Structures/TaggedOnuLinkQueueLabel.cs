using System;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Represents an ONU link queue.
    /// </summary>
    public sealed class TaggedOnuLinkQueueLabel : TaggedLabelBase, IEquatable<TaggedOnuLinkQueueLabel>
    {
        /// <summary>
        /// Never null: it is initialised here and the setter rejects null.
        /// </summary>
        private OnuLinkQueueLabel label;

        /// <summary>
        /// Initializes a new instance of the <see cref="TaggedOnuLinkQueueLabel"/> class with default property values.
        /// </summary>
        public TaggedOnuLinkQueueLabel()
        {
            // A default queue label keeps a fresh instance packable and comparable.
            this.label = new OnuLinkQueueLabel();
            // The base setter is used because the override only checks the value.
            base.Tag = TaggedLabel.OnuLinkQueue;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TaggedOnuLinkQueueLabel"/> class with the inputted information.
        /// </summary>
        /// <param name="label">
        /// An initial value for the <see cref="Label"/> property.
        /// </param>
        public TaggedOnuLinkQueueLabel(
            OnuLinkQueueLabel label)
            : this()
        {
            // Keeps the caller's object rather than a copy.
            this.Label = label;
        }

        /// <summary>
        /// Gets or sets the ONU link queue label.
        /// </summary>
        public OnuLinkQueueLabel Label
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

            // Only OnuLinkQueue is accepted. Anything else throws and nothing is stored.
            set
            {
                if (value != TaggedLabel.OnuLinkQueue)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from OnuLinkQueue");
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
            TaggedOnuLinkQueueLabel other)
        {
            if (other == null)
            {
                return false;
            }

            // Label is compared only once the base part matches.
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
            // Exact type only, because the class is sealed.
            return other != null
                && typeof(TaggedOnuLinkQueueLabel).IsAssignableFrom(other.GetType())
                && this.Equals((TaggedOnuLinkQueueLabel)other);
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
            // Base part first, then Label, matching the order of unpacking.
            base.Pack(writer);

            Label.Pack(writer);
        }

        /// <summary>
        /// Creates a copy of this instance with the correct type.
        /// </summary>
        /// <returns>
        /// A copy of this instance.
        /// </returns>
        public TaggedOnuLinkQueueLabel CloneSpecific()
        {
            TaggedOnuLinkQueueLabel Result = new TaggedOnuLinkQueueLabel();

            // A cloned Label keeps the copy independent.
            Result.Label = this.Label.Clone();

            return Result;
        }

        protected override int GetSpecificByteLength()
        {
            int Result = 0;

            // The size is taken from the label, since OnuLinkQueueLabel sets its own length.
            Result += this.Label.GetByteLength(); // Label

            return Result;
        }

        protected override void UnpackClassifiedFields(
            System.IO.BinaryReader reader)
        {
            // Fills the current Label object in place.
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
