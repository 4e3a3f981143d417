/*
 * Describes the Oui structure to the framework as the single field U8, in the Misc category.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class OuiDescriptor : StructureDescriptor<Oui>
	{
		public OuiDescriptor()
			: base("Oui", "OUI", "3 byte IEEE OUI", Categories.Misc, null){ }
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new Oui_U8FieldDescriptor()
			};
		}
	}
}
