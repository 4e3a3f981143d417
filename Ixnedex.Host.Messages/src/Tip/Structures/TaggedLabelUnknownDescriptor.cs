/*
 * Describes TaggedLabelUnknown to the framework under the Misc category, with an empty field list
 * since the type has no fields of its own.
 */
using System.Collections.Generic;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class TaggedLabelUnknownDescriptor : StructureDescriptor<TaggedLabelUnknown>
	{
		public TaggedLabelUnknownDescriptor()
			: base("TaggedLabelUnknown", "Tagged Label Unknown", "Unknown tagged label", Categories.Misc, null)
		{
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
			};
		}
	}
}
