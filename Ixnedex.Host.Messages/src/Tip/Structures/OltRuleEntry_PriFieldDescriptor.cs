/*
 * Exposes OltRuleEntry.Pri to the descriptor framework as a byte field that can be read and
 * written.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  internal class OltRuleEntry_PriFieldDescriptor: FieldDescriptor<byte, OltRuleEntry>
  {
    public OltRuleEntry_PriFieldDescriptor(): base("Pri", "Pri", "Priority of this rule")
    {
    }
    public override byte GetValue(OltRuleEntry parent)
    {
      return parent.Pri;
    }
    /// <summary>
    /// Writes through the property with no range check, so any byte from 0 to 255 is accepted.
    /// </summary>
    public override void SetValue(OltRuleEntry parent, byte value)
    {
      parent.Pri = value;
    }
  }
}
