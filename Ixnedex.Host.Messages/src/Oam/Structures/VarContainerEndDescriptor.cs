/*
 * Registers VarContainerEnd with the message framework as a structure with one field, the Unknown
 * byte list.
 */
using System.Collections.Generic;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	/// <summary>
	/// VarContainerEnd
	/// </summary>
	internal class VarContainerEndDescriptor : StructureDescriptor<VarContainerEnd>
	{
		public VarContainerEndDescriptor()
            : base("VarContainerEnd", "Var Container End", "", Categories.Misc)
		{
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]{
				new VarContainerEnd_UnknownFieldDescriptor()
			};
		}
	}

	/// <summary>
	/// Unknown field of VarContainerEnd
	/// </summary>
	internal class VarContainerEnd_UnknownFieldDescriptor : FieldDescriptor<BoundedList<byte>, VarContainerEnd>
	{
		public VarContainerEnd_UnknownFieldDescriptor()
            : base("Unknown", "Unknown", "")
		{
		}

		public override IListFieldInfo GetListInfo()
		{
			// Marks Unknown as a list field whose entries are bytes.
			return new ListFieldInfo<byte>();
		}

		public override BoundedList<byte> GetValue(VarContainerEnd parent)
		{
			return parent.Unknown;
		}

		public override void SetValue(VarContainerEnd parent, BoundedList<byte> value)
		{
			// Goes through the property, so a list whose MinimumEntries or MaximumEntries differ
			// from the current list throws ArgumentException.
			parent.Unknown = value;
		}
	}
}
