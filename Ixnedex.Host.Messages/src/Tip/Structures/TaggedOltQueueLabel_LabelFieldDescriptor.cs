/*
 * Maps the Label field of a TaggedOltQueueLabel for the framework; setting null throws
 * ArgumentNullException through the Label setter.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class TaggedOltQueueLabel_LabelFieldDescriptor : MessageFramework.FieldDescriptor<OltQueueLabel, TaggedOltQueueLabel>
	{
		public TaggedOltQueueLabel_LabelFieldDescriptor() : base("Label", "Label", "The OLT queue in question") { }

		public override OltQueueLabel GetValue(TaggedOltQueueLabel parent)
		{
			return parent.Label;
		}

		public override void SetValue(TaggedOltQueueLabel parent, OltQueueLabel value)
		{
			parent.Label = value;
		}
	}
}
