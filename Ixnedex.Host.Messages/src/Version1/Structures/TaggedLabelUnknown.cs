using System;
using System.IO;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// TaggedLabelUnknown
    /// </summary>
	public class TaggedLabelUnknown : TaggedLabelBase, IEquatable<TaggedLabelUnknown>
    {
        /// <summary>
        /// Constructs a new TaggedLabelUnknown
        /// </summary>
        public TaggedLabelUnknown()
        {
            // An unknown label carries no payload of its own, so it reports the Empty tag; only
            // the base fields are written and its specific length is zero.
            base.Tag = TaggedLabel.Empty;
        }

        /// <summary>
        /// Indicates if this TaggedLabelUnknown's contents are equal to those of another
        /// </summary>
        /// <param name="other">Another TaggedLabelUnknown object to compare this TaggedLabelUnknown to</param>
        /// <returns>Returns true if the contents of this TaggedLabelUnknown equal those of another TaggedLabelUnknown</returns>
		public bool Equals(TaggedLabelUnknown other)
        {
            // Cast to object so the null test does not go through any overloaded equality
            // operator.
            if ((object)other == null)
                return false;

            return base.Equals(other);
        }

        /// <summary>
        /// Indicates if this TaggedLabelUnknown is equal to another instance of Object.
        /// </summary>
        /// <param name="other"></param>
        /// <returns>If the other object is not the same type, returns false. If the other object is the same type, returns if its contents are equivalent.</returns>
		public override bool Equals(TaggedLabelBase other)
        {
            // IsAssignableFrom also accepts subclasses of TaggedLabelUnknown, so a derived label
            // can compare equal to a plain one when the base fields match.
            return ((object)other != null) && ((typeof(TaggedLabelUnknown)).IsAssignableFrom(other.GetType())) && Equals((TaggedLabelUnknown)other);
        }

        /// <summary>
        /// Packs this TaggedLabelUnknown into a binary format suitable for transporting to an OLT
        /// </summary>
        /// <param name="writer">BinaryWriter to save the binary information onto</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Creates a deep copy of this TaggedLabelUnknown
        /// </summary>
        /// <returns>A deep copy of this TaggedLabelUnknown</returns>
        public TaggedLabelUnknown CloneSpecific()
        {
            // Nothing beyond the base state is copied; the clone keeps the original tag.
            TaggedLabelUnknown clone = new TaggedLabelUnknown();
            clone.Tag = this.Tag;
            return clone;
        }

        /// <summary>
        /// No bytes follow the base encoding for this label type.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int byteCount = 0;
            return byteCount;
        }


        /// <summary>
        /// Left empty because an unknown label has no classified fields to read; the reader is not
        /// advanced here.
        /// </summary>
        protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
        {

        }

        public override object Clone()
        {
            return this.CloneSpecific();
        }
  }

    /// <summary>
    /// Descriptive object for the TaggedLabelUnknown structure
    /// </summary>
    internal class TaggedLabelUnknownDescriptor : StructureDescriptor<TaggedLabelUnknown>
    {

        /// <summary>
        /// Constructs a new TaggedLabelUnknown structure
        /// </summary>
        public TaggedLabelUnknownDescriptor()
            : base("TaggedLabelUnknown", "Tagged Label Unknown", "Unknown tagged label", Categories.Misc)
        {
        }

        /// <summary>
        /// Retrieves all declared field descriptors for the TaggedLabelUnknown structure
        /// </summary>
        /// <returns>An enumeration of all TaggedLabelUnknown field descriptors</returns>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
            };
        }
	}
}
