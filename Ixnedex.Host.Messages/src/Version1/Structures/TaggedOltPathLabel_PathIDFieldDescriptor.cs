/*
 * Lets the framework read and write a tagged OLT path label's path ID through its PathID property,
 * so changes raise PropertyChanged.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
	internal class TaggedOltPathLabel_PathIDFieldDescriptor : FieldDescriptor<ushort, TaggedOltPathLabel>
	{
		public TaggedOltPathLabel_PathIDFieldDescriptor() : base("PathID", "Path I D", "The OLT path in question") { }

		public override ushort GetValue(TaggedOltPathLabel parent)
		{
			return parent.PathID;
		}

		public override void SetValue(TaggedOltPathLabel parent, ushort value)
		{
			parent.PathID = value;
		}
	}
}
