/*
 * Describes TaggedOnuLabel under the Misc category and exposes its Label field through
 * TaggedOnuLabel_LabelFieldDescriptor; each GetFields call builds a new array.
 */
using System.Collections.Generic;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class TaggedOnuLabelDescriptor : StructureDescriptor<TaggedOnuLabel>
	{
		public TaggedOnuLabelDescriptor()
			: base("TaggedOnuLabel", "Tagged ONU Label", "A tagged ONU label", Categories.Misc, null)
		{
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new TaggedOnuLabel_LabelFieldDescriptor(),
			};
		}
	}
}
