using System;
using System.Linq;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1.Structures
{
	/// <summary>
	/// A type that contains an empty, unlabeled value.
	/// </summary>
	/// <remarks>
	/// The TaggedLabel TaggedEmpty is used as an empty placeholder that contains
	/// no information.
	/// </remarks>
	public class TaggedEmptyLabel : TaggedLabelBase, IEquatable<TaggedEmptyLabel>
	{
		#region constructors
		/// <summary>
		/// Create an instance of the class initialized to default values
		/// </summary>
		public TaggedEmptyLabel()
		{
			// The base setter is used directly, because this class's own Tag setter stores
			// nothing.
			base.Tag = TaggedLabel.Empty;
		}
		#endregion constructors

		#region properties
		/// <summary>
		/// The value of the Tag for a TaggedEmptyLabel is fixed at TaggedLabel.Empty,
		/// and may not be changed
		/// </summary>
		/// <exception cref="MessageFrameworkOperationException">Thrown if on set the value is anything other
		/// than TaggedLabel.Empty</exception>
		public override TaggedLabel Tag
		{
			get { return base.Tag; }
			set
			{
				// Assigning Empty is accepted but not stored; since the tag is already Empty,
				// nothing changes.
				if (value != TaggedLabel.Empty)
				{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from Empty");
				}
			}
		}
		#endregion properties

		#region equality testing

		/// <summary>
		/// Determines if this TaggedEmptyLabel is equal to another one
		/// </summary>
		/// <param name="other">Other instance to compare against</param>
		/// <returns>True if other is equal to the current instance</returns>
		public bool Equals(TaggedEmptyLabel other)
		{
			if (other == null)
				return false;

			// There are no fields of its own, so equality rests on the base comparison.
			return base.Equals(other);
		}

		/// <summary>
		/// Determines if this TaggedEmptyLabel is equal to another one
		/// </summary>
		/// <param name="other">Other instance to compare against</param>
		/// <returns>True if other is equal to the current instance</returns>
		public override bool Equals(TaggedLabelBase other)
		{
			// A subclass instance also counts as a TaggedEmptyLabel match.
			return (other != null) && typeof(TaggedEmptyLabel).IsAssignableFrom(other.GetType()) && this.Equals((TaggedEmptyLabel)other);
		}
		#endregion equality testing

		#region packing and unpacking

		/// <summary>
		/// Pack the instance of the structure to the specified BinaryWriter
		/// </summary>
		/// <param name="writer">The writer to use for output</param>
		public override void Pack(BinaryWriter writer)
		{
			// Only the base data is written; this label adds no bytes.
			base.Pack(writer);
		}

		/// <summary>
		/// Returns a Ixnedex.Host.Messages.Version1.Structures.TaggedEmptyLabel object that contains the same 
		/// field values as the current one
		/// </summary>
		/// <returns>A Ixnedex.Host.Messages.Version1.Structures.TaggedEmptyLabel object with the same field values</returns>
		public TaggedEmptyLabel CloneSpecific()
		{
			// Nothing needs copying, because the constructor already sets the only state, the
			// Empty tag.
			TaggedEmptyLabel retVal = new TaggedEmptyLabel();
			return retVal;
		}

		/// <summary>
		/// Get the length of the Ixnedex.Host.Messages.Version1.Structures.TaggedEmptyLabel object the way it would be
		/// packed to go on the wire
		/// </summary>
		/// <returns>Length of the object when packed in bytes</returns>
		protected override int GetSpecificByteLength()
		{
			int radiusLength = 0;
			// The label contributes zero bytes beyond what the base counts.
			return radiusLength;
		}

		/// <summary>
        /// Unpack the classifier-specific fields
        /// </summary>
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
		}
		#endregion packing and unpacking


		#region ICloneable Members

		/// <summary>
		/// Create a copy of this structure instance
		/// </summary>
		public override object Clone()
		{
			// This returns a fresh instance, which is equal to the original under Equals.
			return CloneSpecific();
		}
		#endregion ICloneable Members
	}
}
