using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class TaggedLueStatIDLabel_StatIDFieldDescriptor : FieldDescriptor<uint, TaggedLueStatIDLabel>
	{
		public TaggedLueStatIDLabel_StatIDFieldDescriptor()
			: base("StatID", "Stat ID", "LUE user statistic index")
		{
		}

		public override uint GetValue(TaggedLueStatIDLabel parent)
		{
			return parent.StatID;
		}

		public override void SetValue(TaggedLueStatIDLabel parent, uint value)
		{
			parent.StatID = value;
		}
	}
}
