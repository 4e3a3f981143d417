/*
 * Exposes OamExtensionSetInfo.Length to the descriptor framework as a byte field that can be read
 * and written.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  internal class OamExtensionSetInfo_LengthFieldDescriptor: FieldDescriptor<byte, OamExtensionSetInfo>
  {
    public OamExtensionSetInfo_LengthFieldDescriptor(): base("Length", "Length", "Length of data following this")
    {
    }
    public override byte GetValue(OamExtensionSetInfo parent)
    {
      return parent.Length;
    }
    /// <summary>
    /// Goes through the property setter, so a changed value raises PropertyChanged. The value is
    /// not checked against the data that actually follows.
    /// </summary>
    public override void SetValue(OamExtensionSetInfo parent, byte value)
    {
      parent.Length = value;
    }
  }
}
