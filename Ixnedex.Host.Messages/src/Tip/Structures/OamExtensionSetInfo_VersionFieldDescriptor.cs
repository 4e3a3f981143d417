/*
 * Exposes OamExtensionSetInfo.Version to the descriptor framework as a single-byte field that can
 * be read and written.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  internal class OamExtensionSetInfo_VersionFieldDescriptor: FieldDescriptor<byte, OamExtensionSetInfo>
  {
    public OamExtensionSetInfo_VersionFieldDescriptor(): base("Version", "Version", "Version of the OAM extension set")
    {
    }
    public override byte GetValue(OamExtensionSetInfo parent)
    {
      return parent.Version;
    }
    /// <summary>
    /// Goes through the property setter, which returns early on an unchanged value and raises no
    /// notification in that case.
    /// </summary>
    public override void SetValue(OamExtensionSetInfo parent, byte value)
    {
      parent.Version = value;
    }
  }
}
