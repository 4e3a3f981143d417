/*
 * Exposes OamExtensionSetInfo.Oui to the descriptor framework as a field of type Oui that can be
 * read and written.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  internal class OamExtensionSetInfo_OuiFieldDescriptor: FieldDescriptor<Oui, OamExtensionSetInfo>
  {
    public OamExtensionSetInfo_OuiFieldDescriptor(): base("Oui", "OUI", "Vendor OUI to use")
    {
    }
    public override Oui GetValue(OamExtensionSetInfo parent)
    {
      return parent.Oui;
    }
    /// <summary>
    /// The property setter throws ArgumentNullException for null, so a null value cannot be stored.
    /// </summary>
    public override void SetValue(OamExtensionSetInfo parent, Oui value)
    {
      parent.Oui = value;
    }
  }
}
