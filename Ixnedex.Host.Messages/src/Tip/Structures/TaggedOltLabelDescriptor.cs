// *********************************************************************
// Auto-generated code. Do not edit.
// *********************************************************************

using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class TaggedOltLabelDescriptor : StructureDescriptor<TaggedOltLabel>
	{
		public TaggedOltLabelDescriptor()
			: base("TaggedOltLabel", "Tagged OLT Label", "A tagged OLT label", Categories.Misc, null) { }

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] {
				new TaggedOltLabel_LabelFieldDescriptor()
			};
		}
	}

	internal class TaggedOltLabel_LabelFieldDescriptor : FieldDescriptor<Utilities.MacAddress, TaggedOltLabel>
	{
		public TaggedOltLabel_LabelFieldDescriptor()
			: base("Label", "Label", "OLT MAC Address") { }

		public override Utilities.MacAddress GetValue(TaggedOltLabel parent)
		{
			return parent.Label;
		}

		public override void SetValue(TaggedOltLabel parent, Utilities.MacAddress value)
		{
			parent.Label = value;
		}
	}
}
