/*
 * Reads and writes TaggedOnuLabel.Label for the framework; writes go through the property, so a
 * null value throws and an equal one is ignored.
 */
using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class TaggedOnuLabel_LabelFieldDescriptor : FieldDescriptor<MacAddress, TaggedOnuLabel>
	{
		public TaggedOnuLabel_LabelFieldDescriptor()
			: base("Label", "Label", "ONU")
		{
		}
		
		public override MacAddress GetValue(TaggedOnuLabel parent)
		{
			return parent.Label;
		}

		public override void SetValue(TaggedOnuLabel parent, MacAddress value)
		{
			parent.Label = value;
		}
	}
}
