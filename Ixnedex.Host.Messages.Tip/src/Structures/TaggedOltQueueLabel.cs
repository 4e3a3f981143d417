using System;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Represents a label for an Olt queue.
    /// </summary>
    public sealed class TaggedOltQueueLabel : TaggedLabelBase, IEquatable<TaggedOltQueueLabel>
    {
        /// <summary>
        /// Never null: it is initialised here and the setter rejects null.
        /// </summary>
        private OltQueueLabel label;

        /// <summary>
        /// Initializes a new instance of the <see cref="TaggedOltQueueLabel"/> class with default property values.
        /// </summary>
        public TaggedOltQueueLabel()
        {
            // A default queue label is created so that packing, length and Equals work on a fresh
            // instance.
            this.label = new OltQueueLabel();
            // The base setter is needed because the override only validates.
            base.Tag = TaggedLabel.OltQueue;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TaggedOltQueueLabel"/> class with the inputted information.
        /// </summary>
        /// <param name="label">
        /// An initial value for the <see cref="Label"/> property.
        /// </param>
        public TaggedOltQueueLabel(
            OltQueueLabel label)
            : this()
        {
            // Stores the given object without copying it.
            this.Label = label;
        }

        /// <summary>
        /// Gets or sets the Olt queue label.
        /// </summary>
        public OltQueueLabel Label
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

            // Only OltQueue is accepted, and nothing is stored. Any other tag throws.
            set
            {
                if (value != TaggedLabel.OltQueue)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from OltQueue");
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
            TaggedOltQueueLabel other)
        {
            if (other == null)
            {
                return false;
            }

            // Label is compared only after the base part matches.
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
            // Exact type only: the class is sealed.
            return other != null
                && typeof(TaggedOltQueueLabel).IsAssignableFrom(other.GetType())
                && this.Equals((TaggedOltQueueLabel)other);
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
            // Base part, then Label. UnpackClassifiedFields reads the Label part back in the same
            // order.
            base.Pack(writer);

            Label.Pack(writer);
        }

        /// <summary>
        /// Creates a copy of this instance with the correct type.
        /// </summary>
        /// <returns>
        /// A copy of this instance.
        /// </returns>
        public TaggedOltQueueLabel CloneSpecific()
        {
            TaggedOltQueueLabel Result = new TaggedOltQueueLabel();

            // A cloned Label keeps the copy independent of the original.
            Result.Label = this.Label.Clone();

            return Result;
        }

        protected override int GetSpecificByteLength()
        {
            int Result = 0;

            // Whatever the label itself reports.
            Result += this.Label.GetByteLength(); // Label

            return Result;
        }

        protected override void UnpackClassifiedFields(
            System.IO.BinaryReader reader)
        {
            // Overwrites the current Label object in place.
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
