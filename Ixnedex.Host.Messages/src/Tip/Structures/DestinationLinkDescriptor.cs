#pragma warning disable 1591

using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Descriptor class for <see cref="DestinationLink"/> message.
	/// </summary>
	class DestinationLinkDescriptor: StructureDescriptor<DestinationLink>
	{
		/// <summary>Default constructor for DestinationLinkDescriptor</summary>
		public DestinationLinkDescriptor() :
			base(
				("DestinationLink"),
				("Destination Link"),
				("A link plus that paths that live under it"),
				Categories.Domain,
				null)
		{}

		/// <summary>Retrieves a list of fields defined in this structure</summary>
		public override IEnumerable<IFieldDescriptor> GetFields() { return new IFieldDescriptor[] { new DestinationLink_LinkFieldDescriptor(), new DestinationLink_SelectorValueFieldDescriptor(), new DestinationLink_PathsCountFieldDescriptor(), new DestinationLink_PathsFieldDescriptor() }; }
	}
}

#pragma warning restore 1591
