/*
 * Gives the framework get and set access to the Label of a TaggedOnuPortQueueLabel.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    internal class TaggedOnuPortQueueLabel_LabelFieldDescriptor : FieldDescriptor<OnuPortQueueLabel, TaggedOnuPortQueueLabel>
    {
        public TaggedOnuPortQueueLabel_LabelFieldDescriptor()
            : base("Label", "Label", "The ONU port queue in question")
        { }

        public override OnuPortQueueLabel GetValue(TaggedOnuPortQueueLabel parent)
        {
            return parent.Label;
        }

        public override void SetValue(TaggedOnuPortQueueLabel parent, OnuPortQueueLabel value)
        {
            // The Label setter throws on null, so passing null here fails.
            parent.Label = value;
        }
    }
}
