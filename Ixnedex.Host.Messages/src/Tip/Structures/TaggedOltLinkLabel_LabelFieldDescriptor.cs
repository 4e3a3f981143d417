/*
 * Exposes TaggedOltLinkLabel.Label by reading and writing the property directly. Setting null
 * therefore throws ArgumentNullException, and setting the same value raises no change event.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class TaggedOltLinkLabel_LabelFieldDescriptor : FieldDescriptor<MacAddress, TaggedOltLinkLabel>
	{
		public TaggedOltLinkLabel_LabelFieldDescriptor()
			: base("Label", "Label", "The OLT link in question")
		{}
		public override MacAddress GetValue(TaggedOltLinkLabel parent)
		{
			return parent.Label;
		}
		public override void SetValue(TaggedOltLinkLabel parent, MacAddress value)
		{
			parent.Label = value;
		}
	}
}
