/*
 * Reads and writes a TaggedOnuLinkQueueLabel's Label through its property, so null throws
 * ArgumentNullException and the same instance is ignored without an event.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  internal class TaggedOnuLinkQueueLabel_LabelFieldDescriptor : FieldDescriptor<OnuLinkQueueLabel, TaggedOnuLinkQueueLabel>
  {
    public TaggedOnuLinkQueueLabel_LabelFieldDescriptor()
      : base("Label", "Label", "The ONU logical link queue in question")
    { }

    public override OnuLinkQueueLabel GetValue(TaggedOnuLinkQueueLabel parent)
    {
      return parent.Label;
    }

    public override void SetValue(TaggedOnuLinkQueueLabel parent, OnuLinkQueueLabel value)
    {
      parent.Label = value;
    }
  }
}
