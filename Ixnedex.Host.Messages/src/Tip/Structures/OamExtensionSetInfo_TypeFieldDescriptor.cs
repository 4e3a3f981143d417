/*
 * Exposes OamExtensionSetInfo.Type to the descriptor framework as an enum field that can be read
 * and written.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  internal class OamExtensionSetInfo_TypeFieldDescriptor: FieldDescriptor<OamExtensionSetType, OamExtensionSetInfo>
  {
    public OamExtensionSetInfo_TypeFieldDescriptor(): base("Type", "Type", "Type of the OAM extension set")
    {
    }
    public override OamExtensionSetType GetValue(OamExtensionSetInfo parent)
    {
      return parent.Type;
    }
    /// <summary>
    /// Goes through the property setter, which raises PropertyChanged only when the value changes.
    /// No check limits it to the listed entries.
    /// </summary>
    public override void SetValue(OamExtensionSetInfo parent, OamExtensionSetType value)
    {
      parent.Type = value;
    }
  }
}
