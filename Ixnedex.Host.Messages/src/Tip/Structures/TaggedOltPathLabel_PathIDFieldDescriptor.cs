/*
 * Maps the PathID field of a TaggedOltPathLabel for the framework, with reads and writes going
 * through the PathID property.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class TaggedOltPathLabel_PathIDFieldDescriptor : MessageFramework.FieldDescriptor<ushort, TaggedOltPathLabel>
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
