/*
 * Gets and sets a TaggedOltAppLabel's AppID through its property, so a real change raises
 * PropertyChanged and an unchanged value does nothing.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  internal class TaggedOltAppLabel_AppIDFieldDescriptor : FieldDescriptor<OltAppID, TaggedOltAppLabel>
  {
    public TaggedOltAppLabel_AppIDFieldDescriptor()
      : base("AppID", "App I D", "The OLT application in question")
    { }

    public override OltAppID GetValue(TaggedOltAppLabel parent)
    {
      return parent.AppID;
    }

    public override void SetValue(TaggedOltAppLabel parent, OltAppID value)
    {
      parent.AppID = value;
    }
  }
}
