/*
 * Describes TaggedOnuPortQueueLabel to the framework, under the Misc category, as a structure with
 * a single Label field.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    internal class TaggedOnuPortQueueLabelDescriptor : StructureDescriptor<TaggedOnuPortQueueLabel>
    {
        public TaggedOnuPortQueueLabelDescriptor()
            : base("TaggedOnuPortQueueLabel", "Tagged ONU Port Queue Label", "A tagged ONU port queue label", Categories.Misc, null)
        { }
        
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // A new one-element array is built on every call.
            return new IFieldDescriptor[1] {
                new TaggedOnuPortQueueLabel_LabelFieldDescriptor()
            };
        }
    }
}
