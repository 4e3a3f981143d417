/*
 * Exposes OamExtensionSetInfo.State to the descriptor framework as an enum field that can be read
 * and written.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  internal class OamExtensionSetInfo_StateFieldDescriptor: FieldDescriptor<OamExtensionSetState, OamExtensionSetInfo>
  {
    public OamExtensionSetInfo_StateFieldDescriptor(): base("State", "State", "The current statet of the extension set")
    {
    }
    public override OamExtensionSetState GetValue(OamExtensionSetInfo parent)
    {
      return parent.State;
    }
    /// <summary>
    /// Goes through the property setter, which raises PropertyChanged only when the value changes.
    /// Any enum value is accepted, with no range check.
    /// </summary>
    public override void SetValue(OamExtensionSetInfo parent, OamExtensionSetState value)
    {
      parent.State = value;
    }
  }
}
