/*
 * Describes TaggedOnuLinkQueueLabel to the framework under the Misc category, with the wrapped
 * Label as its only field.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  internal class TaggedOnuLinkQueueLabelDescriptor : StructureDescriptor<TaggedOnuLinkQueueLabel>
  {
    public TaggedOnuLinkQueueLabelDescriptor()
      : base("TaggedOnuLinkQueueLabel", "Tagged ONU Link Queue Label", "A tagged ONU logical link queue label", Categories.Misc, null)
    { }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      return new IFieldDescriptor[]
      {
        new TaggedOnuLinkQueueLabel_LabelFieldDescriptor(),
      };
    }
  }
}
