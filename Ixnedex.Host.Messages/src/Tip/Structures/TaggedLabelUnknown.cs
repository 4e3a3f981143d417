/*
 * Represents a tagged label whose tag has no specific layout here. It starts with the Empty tag
 * and carries no data beyond what TaggedLabelBase packs. Unpacking reads nothing after the base
 * data, and a clone keeps the tag.
 */
using System;
using System.IO;
using System.Reflection;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	public class TaggedLabelUnknown
		: TaggedLabelBase, IEquatable<TaggedLabelUnknown>
	{
		#region Constructors

		public TaggedLabelUnknown()
			: base()
		{
			base.Tag = TaggedLabel.Empty;
		}

		#endregion Constructors

		#region IEquatable<TaggedLabelUnknown> Members

		public bool Equals(TaggedLabelUnknown other)
		{
			if (object.ReferenceEquals(other, null)) return false;
			return base.Equals(other);
		}

		public override bool Equals(TaggedLabelBase other)
		{
			if (object.ReferenceEquals(other, null)) return false;
			if (!typeof(TaggedLabelUnknown).IsAssignableFrom(other.GetType())) return false;
			return Equals((TaggedLabelUnknown)other);
		}
		#endregion IEquatable<TaggedLabelUnknown> Members

		#region Pack/Unpack

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}
		public TaggedLabelUnknown CloneSpecific()
		{
			TaggedLabelUnknown retVal = new TaggedLabelUnknown();
			// The constructor sets Empty, so copying Tag is what carries any other tag into the
			// clone; there is no other state to copy.
			retVal.Tag = Tag;
			return retVal;
		}

		protected override int GetSpecificByteLength()
		{
			int retVal = 0;
			return retVal;
		}

		/// <summary>
		/// Reads nothing: unlike StatisticAlarmInfoUnknown, any bytes that follow are left in the
		/// stream rather than stored.
		/// </summary>
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
		#endregion Pack/Unpack
	}
	
}
