/*
 * Exposes a TaggedOltAppLabel's InnerLabel to the framework. SetValue goes through the property
 * setter, so a null value throws ArgumentNullException and reassigning the same instance is
 * ignored.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  internal class TaggedOltAppLabel_InnerLabelFieldDescriptor : FieldDescriptor<TaggedLabelBase, TaggedOltAppLabel>
  {
    public TaggedOltAppLabel_InnerLabelFieldDescriptor()
      : base("InnerLabel", "Inner Label", "A blurb of data specific to the application")
    { }

    public override TaggedLabelBase GetValue(TaggedOltAppLabel parent)
    {
      return parent.InnerLabel;
    }

    public override void SetValue(TaggedOltAppLabel parent, TaggedLabelBase value)
    {
      parent.InnerLabel = value;
    }
  }
}
