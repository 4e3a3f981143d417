/*
 * Represents a tagged label whose tag is fixed at Empty and that carries no fields of its own,
 * plus a descriptor that registers it with the message framework with an empty field list. The
 * constructor writes the tag once through the base property. After that, the overridden Tag setter
 * accepts only Empty and stores nothing.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Tip.Structures
{
#pragma warning disable 1591 //C# doesn't understand that using "Generated Code" makes this unnecessary
	public class TaggedEmptyLabel :
		TaggedLabelBase, IEquatable<TaggedEmptyLabel>
	{
		public TaggedEmptyLabel()
		{
			base.Tag = TaggedLabel.Empty;
		} //constructor()


		public override TaggedLabel Tag
		{
			get
			{
				return base.Tag;
			}
			set
			{
				if (value != TaggedLabel.Empty)
				{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from Empty");
				}
			}
		}

		public bool Equals(TaggedEmptyLabel other)
		{
			if (other == null) return false;

			return base.Equals(other);
		}

		public override bool Equals(TaggedLabelBase other)
		{
 			// Accepts an instance of this class or any subclass, then defers to the typed
 			// overload, which adds nothing to the base comparison.
 			return (other != null && typeof(TaggedEmptyLabel).IsAssignableFrom(other.GetType()) && 
                Equals((TaggedEmptyLabel)other));
		}

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public TaggedEmptyLabel CloneSpecific()
		{
			var toReturn = new TaggedEmptyLabel();
			return toReturn;
		}

		protected override int GetSpecificByteLength()
		{
			// Zero extra bytes, which matches Pack and UnpackClassifiedFields: both handle only
			// the base part.
			int length = 0;
			
			return length;
		}
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{ }
		public override object Clone()
		{
			return CloneSpecific();
		}
	}

	#region Messaging Data
	internal class TaggedEmptyLabelDescriptor : StructureDescriptor<TaggedEmptyLabel>
	{
		public TaggedEmptyLabelDescriptor()
			: base("TaggedEmptyLabel", "Tagged Empty Label", "An empty tagged label, for use as the inner part of an application label",
				Categories.Misc, null)
		{ }

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			IFieldDescriptor[] toReturn = { };

			return toReturn;
		}
	}
	#endregion
#pragma warning restore 1591
}
