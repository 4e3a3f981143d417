using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1.Structures
{
	/// <summary>
	/// TaggedEmptyLabel
	/// </summary>
	/// <remarks>
	/// An empty tagged label, for use as the inner part of an application label
	/// </remarks>
	internal class TaggedEmptyLabelDescriptor : Ixnedex.Host.MessageFramework.StructureDescriptor<TaggedEmptyLabel>
	{
		/// <summary>
		/// Create an instance of the descriptor
		/// </summary>
		public TaggedEmptyLabelDescriptor()
			: base("TaggedEmptyLabel", "Tagged Empty Label", "An empty tagged label, for use as the inner part of an application label", Categories.Misc, null)
		{
		}

		/// <summary>
		/// Return a collection of all of the fields in the structure
		/// </summary>
		public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetFields()
		{
			// The structure has no fields, so the list is empty.
			return new IFieldDescriptor[]
			{
			};
		}
	}
}
