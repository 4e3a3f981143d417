/*
 * Describes TaggedOltLinkLabel in the Misc category. Its one field is Label, the MAC address that
 * Pack writes after the base fields and that counts as six bytes.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class TaggedOltLinkLabelDescriptor : StructureDescriptor<TaggedOltLinkLabel>
	{
		public TaggedOltLinkLabelDescriptor()
			: base("TaggedOltLinkLabel", "Tagged OLT Link Label", "An OLT tagged link label", Categories.Misc, null)
		{}
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new TaggedOltLinkLabel_LabelFieldDescriptor(),
			};
		}
	}
}
