/*
 * Lets the framework read and write the Label of a TaggedOnuLinkLabel. SetValue goes through the
 * property setter, so null throws ArgumentNullException and an unchanged value raises no
 * notification.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    internal class TaggedOnuLinkLabel_LabelFieldDescriptor : FieldDescriptor<LogLink, TaggedOnuLinkLabel>
    {
        public TaggedOnuLinkLabel_LabelFieldDescriptor()
            : base("Label", "Label", "The ONU link in question")
        { }

        public override LogLink GetValue(TaggedOnuLinkLabel parent) { return parent.Label; }
        public override void SetValue(TaggedOnuLinkLabel parent, LogLink value) { parent.Label = value; }
    }
}
