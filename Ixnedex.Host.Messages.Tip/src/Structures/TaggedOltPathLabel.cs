using System;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Represents a path through an Olt.
    /// </summary>
    public sealed class TaggedOltPathLabel : TaggedLabelBase, IEquatable<TaggedOltPathLabel>
    {
        /// <summary>
        /// Any ushort is accepted, 0 to 65535. There is no range check.
        /// </summary>
        private ushort pathID;

        /// <summary>
        /// Initializes a new instance of the <see cref="TaggedOltPathLabel"/> class with default property values.
        /// </summary>
        public TaggedOltPathLabel()
        {
            // The tag is set through base.Tag, not the override. The override's setter only
            // validates and never stores, so the value must reach the base here.
            this.pathID = 0;
            // Every constructor runs this one, so the tag is always OltPath from the moment of
            // creation.
            base.Tag = TaggedLabel.OltPath;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TaggedOltPathLabel"/> class with the inputted information.
        /// </summary>
        /// <param name="pathID">
        /// An initial value for the <see cref="PathID"/> property.
        /// </param>
        public TaggedOltPathLabel(
            ushort pathID)
            : this()
        {
            // Runs after this(), so the tag is already in place.
            this.PathID = pathID;
        }

        /// <summary>
        /// Gets or sets the path identifier.
        /// </summary>
        public ushort PathID
        {
            get
            {
                return this.pathID;
            }

            set
            {
                this.pathID = value;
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

            // Only accepts the value the instance already has. Any other tag throws, which keeps
            // the packed classifier matching this type.
            set
            {
                if (value != TaggedLabel.OltPath)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from OltPath");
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
            TaggedOltPathLabel other)
        {
            // The shared part is compared by the base class first. PathID is compared only when
            // that part matches.
            if (other == null)
            {
                return false;
            }

            if (base.Equals(other))
            {
                return this.PathID.Equals(other.PathID);
            }
            else
            {
                return false;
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
        public override bool Equals(
            TaggedLabelBase other)
        {
            // The class is sealed, so IsAssignableFrom holds only for this exact type. A label of
            // another kind is never equal, even with the same bytes.
            return other != null
                && typeof(TaggedOltPathLabel).IsAssignableFrom(other.GetType())
                && this.Equals((TaggedOltPathLabel)other);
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
            // The base part is written first. This order must match the read order, with
            // UnpackClassifiedFields reading only what follows.
            base.Pack(writer);

            // Written as 2 bytes in the BinaryWriter's little-endian order.
            writer.Write(this.PathID);
        }

        /// <summary>
        /// Creates a copy of this instance with the correct type.
        /// </summary>
        /// <returns>
        /// A copy of this instance.
        /// </returns>
        public TaggedOltPathLabel CloneSpecific()
        {
            // The default constructor sets the tag, so the copy only needs PathID.
            TaggedOltPathLabel Result = new TaggedOltPathLabel();

            Result.PathID = this.PathID;

            return Result;
        }

        protected override int GetSpecificByteLength()
        {
            int Result = 0;

            // Must match the single ReadUInt16/Write(ushort) pair. For example, PathID 0x0102 is 2
            // bytes.
            Result += 2; // PathID

            return Result;
        }

        protected override void UnpackClassifiedFields(
            System.IO.BinaryReader reader)
        {
            // Reads only the fields after the classifier. The base is left to handle the tag
            // itself.
            this.PathID = reader.ReadUInt16();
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
