/*
 * Exposes OltRuleEntry.ActionsCount as a byte field that is read-only. CanSetValue returns false
 * and no SetValue is provided, so the value depends on the Actions list.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  internal class OltRuleEntry_ActionsCountFieldDescriptor: FieldDescriptor<byte, OltRuleEntry>
  {
    public OltRuleEntry_ActionsCountFieldDescriptor(): base("ActionsCount", "Actions Count", "Number of elements in Actions")
    {
    }
    public override bool CanSetValue
    {
      get { return false; }
    }
    public override byte GetValue(OltRuleEntry parent)
    {
      return parent.ActionsCount;
    }
  }
}
