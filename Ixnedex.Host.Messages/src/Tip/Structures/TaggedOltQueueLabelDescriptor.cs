using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	using MessageFramework;

	/// <summary>
	/// Structure Descriptor for 'TaggedOltQueueLabel'.
	/// </summary>
	internal class TaggedOltQueueLabelDescriptor : StructureDescriptor<TaggedOltQueueLabel>
	{
		/// <summary>Basic constructor.</summary>
		public TaggedOltQueueLabelDescriptor() : base("TaggedOltQueueLabel", "Tagged OLT Queue Label", "A tagged OLT queue label", Categories.Misc, null){}

		/// <summary>Gets a traversable collection of all fields in this structure.</summary>
		/// <returns>IEnumerable&lt;FieldDescriptor&gt;.</returns>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// Label is the only field shown; the tag is handled by the base class.
			return new IFieldDescriptor[]
            {
				new TaggedOltQueueLabel_LabelFieldDescriptor()
            };
		}
	}
}
