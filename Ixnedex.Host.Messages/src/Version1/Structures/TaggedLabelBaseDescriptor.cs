/*
 * Describes TaggedLabelBase as a classified structure whose concrete subtype is picked by its Tag
 * value of type TaggedLabel. GetSubStructures pairs each TaggedLabel value with the class that
 * handles it, and the Tag field descriptor is the one field all subtypes share. Both the
 * constructor and GetCommonFields create their own Tag descriptor instance, and each call to these
 * methods builds new arrays.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
#pragma warning disable 1591
	internal class TaggedLabelBaseDescriptor : ClassifiedStructureDescriptor<TaggedLabelBase, TaggedLabel>
	{
		/// <summary>
		/// A Tag field descriptor is passed to the base constructor alongside the null argument;
		/// the same field is also the only entry returned by GetCommonFields.
		/// </summary>
		public TaggedLabelBaseDescriptor() : base("TaggedLabelBase", "Tagged Label Base", "Base structure for all tagged labels", Categories.Misc, null, new TaggedLabelBase_TagFieldDescriptor()) { }

		
		public override IEnumerable<IFieldDescriptor> GetCommonFields()
		{
			// Tag is the only field every subtype shares; fields specific to a label kind are not
			// listed here.
			return new IFieldDescriptor[] { new TaggedLabelBase_TagFieldDescriptor(), };
		}
		public override IEnumerable<SubStructureDescriptor<TaggedLabel>> GetSubStructures()
		{
			// Sixteen entries, each naming a distinct type: TaggedLabelUnknown is the only one
			// registered without a TaggedLabel value, and the other fifteen each map one distinct
			// tag value to one label class. A TaggedLabel value with no entry here has no subtype
			// of its own.
			return new SubStructureDescriptor<TaggedLabel>[] {
				new SubStructureDescriptor<TaggedLabel>(typeof(TaggedLabelUnknown)),
				new SubStructureDescriptor<TaggedLabel>(typeof(TaggedOltLabel), TaggedLabel.OLTBroadcast),
				new SubStructureDescriptor<TaggedLabel>(typeof(TaggedEmptyLabel), TaggedLabel.Empty),
				new SubStructureDescriptor<TaggedLabel>(typeof(TaggedOnuLabel), TaggedLabel.ONU),
				new SubStructureDescriptor<TaggedLabel>(typeof(TaggedOltPortLabel), TaggedLabel.OLTPort),
				new SubStructureDescriptor<TaggedLabel>(typeof(TaggedOnuPortLabel), TaggedLabel.ONUPort),
				new SubStructureDescriptor<TaggedLabel>(typeof(TaggedOltLinkLabel), TaggedLabel.OLTLink),
				new SubStructureDescriptor<TaggedLabel>(typeof(TaggedOnuLinkLabel), TaggedLabel.ONULink),
				new SubStructureDescriptor<TaggedLabel>(typeof(TaggedOltQueueLabel), TaggedLabel.OLTQueue),
				new SubStructureDescriptor<TaggedLabel>(typeof(TaggedOnuPortQueueLabel), TaggedLabel.ONUPortQueue),
				new SubStructureDescriptor<TaggedLabel>(typeof(TaggedOnuLinkQueueLabel), TaggedLabel.ONULinkQueue),
				new SubStructureDescriptor<TaggedLabel>(typeof(TaggedOltAppLabel), TaggedLabel.OLTApp),
				new SubStructureDescriptor<TaggedLabel>(typeof(TaggedOltPathLabel), TaggedLabel.OLTPath),
				new SubStructureDescriptor<TaggedLabel>(typeof(TaggedOltDomainLabel), TaggedLabel.OLTDomain),
				new SubStructureDescriptor<TaggedLabel>(typeof(TaggedOltDestLabel), TaggedLabel.OLTDest),
				new SubStructureDescriptor<TaggedLabel>(typeof(TaggedLueStatIDLabel), TaggedLabel.LUE_Stat_ID),
			};
		}
	}

	#region Common Field Descriptors

	/// <summary>
	/// Reads and writes the Tag property directly, with no conversion or checking of its own.
	/// </summary>
	internal class TaggedLabelBase_TagFieldDescriptor : FieldDescriptor<TaggedLabel, TaggedLabelBase>
	{
		public TaggedLabelBase_TagFieldDescriptor() : base("Tag", "Tag", "Key to indicate what type of label this is") { }

		public override TaggedLabel GetValue(TaggedLabelBase parent)
		{
			return parent.Tag;
		}
		public override void SetValue(TaggedLabelBase parent, TaggedLabel value)
		{
			parent.Tag = value;
		}
	}

	#endregion
#pragma warning restore 1591
}
