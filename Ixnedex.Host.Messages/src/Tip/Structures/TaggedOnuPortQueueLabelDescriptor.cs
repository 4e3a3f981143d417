using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Describes only the label; the tag is described on the base structure.
    /// </summary>
    internal class TaggedOnuPortQueueLabelDescriptor : StructureDescriptor<TaggedOnuPortQueueLabel>
    {
        public TaggedOnuPortQueueLabelDescriptor()
            : base("TaggedOnuPortQueueLabel", "Tagged ONU Port Queue Label", "A tagged ONU port queue label", Categories.Misc, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            IFieldDescriptor[] fields = new IFieldDescriptor[1];
            fields[0] = new TaggedOnuPortQueueLabel_LabelFieldDescriptor();
            return fields;
        }
    }

    /// <summary>
    /// Setting through this descriptor goes through the property, so null is rejected.
    /// </summary>
    internal class TaggedOnuPortQueueLabel_LabelFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<OnuPortQueueLabel, TaggedOnuPortQueueLabel>
    {

        public TaggedOnuPortQueueLabel_LabelFieldDescriptor() : base("Label", "Label", "The ONU port queue in question")
        {
        }

        public override OnuPortQueueLabel GetValue(TaggedOnuPortQueueLabel parent)
        {
            return parent.Label;
        }

        /// <summary>
        /// Assigning the same instance does nothing and raises no change event.
        /// </summary>
        public override void SetValue(TaggedOnuPortQueueLabel parent, OnuPortQueueLabel value)
        {
            parent.Label = value;
        }
    }
}
