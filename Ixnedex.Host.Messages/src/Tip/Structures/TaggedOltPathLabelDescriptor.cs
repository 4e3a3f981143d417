using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	using MessageFramework;

	/// <summary>
	/// Structure Descriptor for 'TaggedOltPathLabel'.
	/// </summary>
	internal class TaggedOltPathLabelDescriptor : StructureDescriptor<TaggedOltPathLabel>
	{
		/// <summary>Basic constructor.</summary>
		public TaggedOltPathLabelDescriptor() : base("TaggedOltPathLabel", "Tagged OLT Path Label", "A tagged OLT path label", Categories.Misc, null){}

		/// <summary>Gets a traversable collection of all fields in this structure.</summary>
		/// <returns>IEnumerable&lt;FieldDescriptor&gt;.</returns>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// PathID is the only field shown; the tag is handled by the base class.
			return new IFieldDescriptor[]
            {
				new TaggedOltPathLabel_PathIDFieldDescriptor()
            };
		}
	}
}
