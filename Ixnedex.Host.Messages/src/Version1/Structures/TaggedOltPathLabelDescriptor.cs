/*
 * Describes the tagged OLT path label to the message framework, with PathID as its single field,
 * under the Misc category.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
	internal class TaggedOltPathLabelDescriptor : StructureDescriptor<TaggedOltPathLabel>
	{
		public TaggedOltPathLabelDescriptor() : base("TaggedOltPathLabel", "Tagged OLT Path Label", "A tagged OLT path label", Categories.Misc, null) {}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			IFieldDescriptor[] result = new IFieldDescriptor[1];
			result[0] = new TaggedOltPathLabel_PathIDFieldDescriptor();
			return result;
		}
	}
}
